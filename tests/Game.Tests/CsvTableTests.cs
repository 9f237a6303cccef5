using UnityEngine;
using Xunit;

public class CsvTableTests
{
    // The hero level table, read from its data file through Resources.Load as the game reads a table,
    // is keyed by level and gives the experience a level needs.
    [Fact]
    public void HeroExpTableLoadsFromResourcesKeyedByLevel()
    {
        if (Sandbox.Enter(this)) return;
        EngineHost.ResourcesPath = Sandbox.ResourcesDir();

        Assert.True(CSVHero_exp.LoadCSVHero_exp("Table/hero_exp"));

        Assert.Equal(200, CSVHero_exp.GetHero_exp(2).exp);
        Assert.Equal(350, CSVLoader.GetHeroExpMax(3));
    }
}
