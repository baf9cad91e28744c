/*
 * Runs three demonstrations in turn. First it parses an XML import document into entities keyed by
 * id, then prints each entity with its properties, along with the main and package entities. Next
 * it builds a reference animation from curves and samples it at a time and at a fraction of its
 * length. Last it asks an animation filter to pick one of three weighted configs.
 */
using System;
using System.Collections.Generic;
using GalsaNia.Unity.AnimationSystem;
using GalsaNia.Unity.AnimationSystem.Config;
using UnityEngine;

// Parse an import document.
string xml =
    "<import>" +
    "<entity id='1' systemname='hero' type='actor'><property key='scale' value='1.5' type='float'/></entity>" +
    "<entity id='2' systemname='walk' type='animation'/>" +
    "<entity id='3' systemname='pack' type='exportpackage'/>" +
    "</import>";
var entities = new Dictionary<int, Entity>();
// The parser tests expect main to be the entity of type actor (id 1 here) and package to be the
// exportpackage entity (id 3).
bool ok = EntityParser.Parse(xml, entities, out Entity main, out Entity package);
Console.WriteLine("parsed: " + ok);
foreach (Entity e in entities.Values)
{
    Console.WriteLine("  " + e.Id + " " + e.SystemName + " (" + e.Type + ")");
    foreach (Property p in e.Properties)
        Console.WriteLine("    " + p.Name + " = " + p.Value + " (" + p.Type + ")");
}
Console.WriteLine("main: " + main.SystemName + ", package: " + package.SystemName);

// Sample a reference animation of 2 s, old format.
var reference = new AnimationReference();
// pos_x ends at 2 s, so Length is 2, since the tests tie Length to pos_x alone.
reference.pos_x = new AnimationCurve(new Keyframe(0, 0), new Keyframe(2, 4));
reference.pos_y = new AnimationCurve(new Keyframe(0, 1), new Keyframe(2, 1));
reference.rot_y = new AnimationCurve(new Keyframe(0, 0), new Keyframe(2, 90));
// In the old format, pos_x at 1 s is 2 and is negated to -2, while pos_y stays 1.
Vector3 pos = reference.GetReferencePosition(1);
// rot_y is 45 at 1 s, and the old format negates Y, giving the same result as Quaternion.Euler(0,
// -45, 0).
Quaternion rot = reference.GetReferenceRotation(1);
// A fraction of 0.25 of the 2 s length samples at 0.5 s, where pos_x is 1, so x is -1.
Vector3 quarter = reference.GetNormalizedReferencePosition(0.25f);
Console.WriteLine("length: " + reference.Length + " s");
Console.WriteLine("at 1 s: position (" + pos.x + ", " + pos.y + ", " + pos.z + "), rotation (" + rot.x + ", " + rot.y + ", " + rot.z + ", " + rot.w + ")");
Console.WriteLine("at 0.25 of the length: position (" + quarter.x + ", " + quarter.y + ", " + quarter.z + ")");

// Pick the next animation by chance.
var configs = new[] { new AutoAnimationAnimConfig { Chance = 1 }, new AutoAnimationAnimConfig { Chance = 3 }, new AutoAnimationAnimConfig { Chance = 0 } };
IAutoAnimationFilter filter = new AnimationFilter();
// By the filter tests, the config with chance 0 (index 2) is not expected to come back, so the
// result is index 0 or 1.
AutoAnimationAnimConfig pick = filter.FilterAnimations(new AutoAnimationController(), configs);
Console.WriteLine("picked the config with chance " + pick.Chance + " (index " + Array.IndexOf(configs, pick) + ")");
