// Stand-in for the game's servers: the CSV tables of 002_Algorithms/Resources/Table, read as plain files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace GameServer
{
    /// <summary>
    /// One row of a table: the columns by the names of the header line.
    /// </summary>
    public class Row
    {
        readonly Dictionary<string, string> mValues;

        public Row(Dictionary<string, string> iValues)
        {
            mValues = iValues;
        }

        public int Int(string iColumn)
        {
            string value;
            int result;
            return mValues.TryGetValue(iColumn, out value) && int.TryParse(value, out result) ? result : 0;
        }

        public string Text(string iColumn)
        {
            string value;
            return mValues.TryGetValue(iColumn, out value) ? value : string.Empty;
        }
    }

    /// <summary>
    /// The tables as the client reads them: UTF-8, a header line, then one row a line, columns separated by '|'.
    /// </summary>
    public class Tables
    {
        // The tables the server pushes at login, by the server's file names (GAME_PUSH_EXCEL_DEFINE).
        public static readonly string[] Pushed =
        {
            "hero", "skill", "item", "born_skill", "skill_combo", "skill_combosetting", "power", "achievement", "activity",
            "mission", "hero_employ", "item_upgrade", "hero_talents", "monster", "monster_ai", "hero_exp", "guild_exp",
            "guild_skill", "born_hero", "composite_shop", "composite_need", "hero_recruit_soul", "hero_recruit",
            "hero_godhood", "Setting", "map_sand", "exchange", "arena_reward_rank",
        };

        readonly string mDir;
        readonly Dictionary<string, List<Row>> mCache = new Dictionary<string, List<Row>>();

        public Tables(string iResourcesDir)
        {
            mDir = iResourcesDir;
        }

        public string ResourcesDir
        {
            get { return mDir; }
        }

        /// <summary>
        /// The file of a table (Table/NAME with any extension), null when there is none.
        /// </summary>
        public string FileOf(string iFolder, string iName)
        {
            string dir = Path.Combine(mDir, iFolder);
            if (!Directory.Exists(dir))
                return null;
            foreach (string file in Directory.GetFiles(dir, iName + ".*"))
                return file;
            return null;
        }

        public List<Row> Rows(string iName)
        {
            List<Row> rows;
            if (mCache.TryGetValue(iName, out rows))
                return rows;
            rows = new List<Row>();
            string file = FileOf("Table", iName);
            if (file != null)
            {
                string[] lines = File.ReadAllLines(file, Encoding.UTF8);
                string[] header = lines.Length > 0 ? lines[0].Trim().Split('|') : new string[0];
                for (int i = 1; i < lines.Length; i++)
                {
                    if (lines[i].Trim().Length == 0)
                        continue;
                    string[] values = lines[i].Trim().Split('|');
                    Dictionary<string, string> row = new Dictionary<string, string>();
                    for (int c = 0; c < header.Length && c < values.Length; c++)
                        row[header[c].Trim()] = values[c].Trim();
                    rows.Add(new Row(row));
                }
            }
            mCache[iName] = rows;
            return rows;
        }

        /// <summary>
        /// The first row whose column holds the value, null when none does.
        /// </summary>
        public Row Find(string iName, string iColumn, int iValue)
        {
            foreach (Row row in Rows(iName))
            {
                if (row.Int(iColumn) == iValue)
                    return row;
            }
            return null;
        }

        public List<Row> FindAll(string iName, string iColumn, int iValue)
        {
            return Rows(iName).FindAll(r => r.Int(iColumn) == iValue);
        }

        /// <summary>
        /// 002_Algorithms/Resources found from the working folder or the program's folder upwards.
        /// </summary>
        public static string FindResources()
        {
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
            {
                for (string dir = start; dir != null; dir = Path.GetDirectoryName(dir))
                {
                    string resources = Path.Combine(dir, "002_Algorithms", "Resources");
                    if (Directory.Exists(resources))
                        return resources;
                }
            }
            throw new DirectoryNotFoundException("002_Algorithms/Resources not found; give it on the command line");
        }
    }
}
