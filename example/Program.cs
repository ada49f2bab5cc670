/*
 * Reads the JSON layout named by the first argument and prints one line per object transform,
 * wall, wall material and room. It then turns the remaining NAME:INDEX arguments into groups,
 * sorts them by material index and prints them on one line.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace MeshObjCombiner
{
    /// <summary>
    /// Reads a scene layout and prints it, then sorts the groups given as NAME:INDEX by material.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            // Without a layout path, the usage text goes to standard error and the exit code is 1.
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: LAYOUT.json [NAME:INDEX ...]");
                return 1;
            }

            ObjPositionInfo info = JsonConvert.DeserializeObject<ObjPositionInfo>(File.ReadAllText(args[0]));
            // The lists stay null when the file leaves them out.
            foreach (ObjPositionInfo.ObjInfo obj in info.Gameobject ?? new())
            {
                // A missing Transform makes all three values null, so where the layout gives only
                // a position, the line reads rotation absent and scale absent.
                var p = obj.Transform?.position;
                var r = obj.Transform?.rotation;
                var s = obj.Transform?.scale;
                Console.WriteLine($"object {obj.ObjName}: position {(p == null ? "absent" : $"{p.x} {p.y} {p.z}")}, "
                    + $"rotation {(r == null ? "absent" : $"{r.x} {r.y} {r.z} {r.w}")}, "
                    + $"scale {(s == null ? "absent" : $"{s.x} {s.y} {s.z}")}");
            }
            foreach (ObjPositionInfo.WallInfo wall in info.Wall ?? new())
            {
                Console.WriteLine($"wall {wall.Id}");
                foreach (var m in wall.Materials ?? new())
                {
                    Console.WriteLine($"  material {Material(m.Id, m.Color?.R, m.Color?.G, m.Color?.B, m.TextureName)}");
                }
            }
            foreach (ObjPositionInfo.RoomInfo room in info.Room ?? new())
            {
                var f = room.Floor?.Material;
                var c = room.Ceil?.Material;
                Console.WriteLine($"room floor {(f == null ? "absent" : Material(f.Id, f.Color?.R, f.Color?.G, f.Color?.B, f.TextureName))}, "
                    + $"ceiling {(c == null ? "absent" : Material(c.Id, c.Color?.R, c.Color?.G, c.Color?.B, c.TextureName))}");
            }

            ObjData data = new ObjData();
            for (int i = 1; i < args.Length; i++)
            {
                // An argument such as chair:2 gives objName chair and materialIndex 2. An argument
                // without a colon throws IndexOutOfRangeException at nameIndex[1], and a
                // non-numeric index makes int.Parse throw FormatException.
                string[] nameIndex = args[i].Split(':');
                data.gObjs.Add(new ObjData.GObj { objName = nameIndex[0], materialIndex = int.Parse(nameIndex[1]) });
            }
            // Orders the groups by materialIndex through their CompareTo, so the arguments b:2 a:0
            // print as a:0 b:2.
            data.gObjs.Sort();
            Console.WriteLine("groups by material: " + string.Join(" ", data.gObjs.ConvertAll(g => $"{g.objName}:{g.materialIndex}")));
            return 0;
        }

        static string Material(string id, int? r, int? g, int? b, string textureName)
        {
            return $"{id} colour {r} {g} {b} texture {textureName}";
        }
    }
}
