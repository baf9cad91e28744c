/*
 * Checks that EntityParser fills the dictionary by id with each entity's name, type and
 * properties. It should return the actor as main and the exportpackage entity as package, fail on
 * a second actor, and treat a repeated id differently depending on whether the system name
 * matches.
 */
using System.Collections.Generic;
using GalsaNia.Unity.AnimationSystem;
using Xunit;

public class EntityParserTests
{
    /// <summary>
    /// Wraps the given entity elements in the import root, so each test lists only entities.
    /// </summary>
    static bool Parse(string entities, Dictionary<int, Entity> into, out Entity main, out Entity package)
    {
        return EntityParser.Parse("<import>" + entities + "</import>", into, out main, out package);
    }

    [Fact]
    public void ParsesEntitiesWithPropertiesMainAndPackage()
    {
        var entities = new Dictionary<int, Entity>();
        bool ok = Parse(
            "<entity id='1' systemname='hero' type='actor'><property key='scale' value='1.5' type='float'/></entity>" +
            "<entity id='2' systemname='walk' type='animation'/>" +
            "<entity id='3' systemname='pack' type='exportpackage'/>",
            entities, out Entity main, out Entity package);

        Assert.True(ok);
        Assert.Equal(3, entities.Count);
        Assert.Equal("walk", entities[2].SystemName);
        Assert.Equal("animation", entities[2].Type);
        // An entity with no property elements gets an empty array, not null.
        Assert.Empty(entities[2].Properties);
        Property property = Assert.Single(entities[1].Properties);
        Assert.Equal(("scale", "1.5", "float"), (property.Name, property.Value, property.Type));
        Assert.Same(entities[1], main);
        Assert.Same(entities[3], package);
    }

    [Fact]
    public void SecondActorFailsAndKeepsFirstAsMain()
    {
        var entities = new Dictionary<int, Entity>();
        bool ok = Parse(
            "<entity id='1' systemname='hero' type='actor'/><entity id='2' systemname='rival' type='actor'/>",
            entities, out Entity main, out _);

        // A second actor makes Parse return false, but main still holds the first actor, hero.
        Assert.False(ok);
        Assert.Equal("hero", main.SystemName);
    }

    [Fact]
    public void RepeatedIdKeepsFirstUnderOtherNameAndIsReplacedUnderSameName()
    {
        var entities = new Dictionary<int, Entity>();
        // The same id under a different systemname keeps the first entry. Because the kept entry
        // is an animation, main is null even though the rejected one was an actor.
        Parse("<entity id='1' systemname='hero' type='animation'/><entity id='1' systemname='other' type='actor'/>",
            entities, out Entity main, out _);
        Assert.Equal("hero", entities[1].SystemName);
        Assert.Null(main);

        // The same id and the same name replace the stored entity, so its type becomes actor and
        // it is returned as main.
        Parse("<entity id='1' systemname='hero' type='actor'/>", entities, out main, out _);
        Assert.Equal("actor", entities[1].Type);
        Assert.Same(entities[1], main);
    }
}
