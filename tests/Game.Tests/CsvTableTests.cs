using UnityEngine;
using Xunit;

public class CsvTableTests
{
    static string ResourcesDir()
    {
        DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!Directory.Exists(Path.Combine(dir.FullName, "002_Algorithms", "Resources")))
            dir = dir.Parent;
        return Path.Combine(dir.FullName, "002_Algorithms", "Resources");
    }

    // The hero level table, read from its data file through Resources.Load as the game reads a table,
    // is keyed by level and gives the experience a level needs.
    [Fact]
    public void HeroExpTableLoadsFromResourcesKeyedByLevel()
    {
        EngineHost.ResourcesPath = ResourcesDir();
        CSVHero_exp.CSVDataBase_Hero_exps.Clear();

        Assert.True(CSVHero_exp.LoadCSVHero_exp("Table/hero_exp"));

        Assert.Equal(200, CSVHero_exp.GetHero_exp(2).exp);
        Assert.Equal(350, CSVLoader.GetHeroExpMax(3));
    }
}
