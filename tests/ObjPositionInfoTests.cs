/*
 * Deserializes layouts into ObjPositionInfo with Json.NET. It checks that every value lands in its
 * matching field, and that parts the JSON leaves out stay null, which is the case the ?? fallbacks
 * in Program handle.
 */
using Newtonsoft.Json;
using Xunit;

namespace MeshObjCombiner
{
    public class ObjPositionInfoTests
    {
        /// <summary>
        /// The lamp gives only a position, so the test can check that its rotation and scale stay
        /// null. The two wall materials differ in every value, so swapped entries or swapped fields
        /// would fail.
        /// </summary>
        const string Layout = """
            {
              "Gameobject": [
                { "ObjName": "chair", "Transform": {
                    "position": { "x": 1.5, "y": 0, "z": -2 },
                    "rotation": { "x": 0, "y": 0.7071, "z": 0, "w": 0.7071 },
                    "scale": { "x": 1, "y": 2, "z": 3 } } },
                { "ObjName": "lamp", "Transform": { "position": { "x": 4, "y": 5, "z": 6 } } }
              ],
              "Wall": [
                { "Id": "w1", "Materials": [
                    { "Id": "m1", "Color": { "R": 255, "G": 128, "B": 0 }, "TextureName": "brick.png" },
                    { "Id": "m2", "Color": { "R": 10, "G": 20, "B": 30 }, "TextureName": "plaster.png" } ] }
              ],
              "Room": [
                { "Floor": { "Material": { "Id": "f1", "Color": { "R": 1, "G": 2, "B": 3 }, "TextureName": "wood.png" } },
                  "Ceil": { "Material": { "Id": "c1", "Color": { "R": 4, "G": 5, "B": 6 }, "TextureName": "white.png" } } }
              ]
            }
            """;

        [Fact]
        public void ReadsEveryValueOfALayout()
        {
            ObjPositionInfo info = JsonConvert.DeserializeObject<ObjPositionInfo>(Layout);

            Assert.Equal(2, info.Gameobject.Count);
            ObjPositionInfo.ObjInfo.TransformInfo chair = info.Gameobject[0].Transform;
            Assert.Equal("chair", info.Gameobject[0].ObjName);
            // Tuples let one assertion cover every component, and a failure shows the whole
            // expected and actual tuple rather than only the first value that differs.
            Assert.Equal((1.5f, 0f, -2f), (chair.position.x, chair.position.y, chair.position.z));
            Assert.Equal((0f, 0.7071f, 0f, 0.7071f), (chair.rotation.x, chair.rotation.y, chair.rotation.z, chair.rotation.w));
            Assert.Equal((1f, 2f, 3f), (chair.scale.x, chair.scale.y, chair.scale.z));
            ObjPositionInfo.ObjInfo.TransformInfo lamp = info.Gameobject[1].Transform;
            Assert.Equal("lamp", info.Gameobject[1].ObjName);
            Assert.Equal((4f, 5f, 6f), (lamp.position.x, lamp.position.y, lamp.position.z));
            Assert.Null(lamp.rotation);
            Assert.Null(lamp.scale);

            // Assert.Single fails unless Wall holds exactly one element, and it returns that
            // element for the checks below.
            ObjPositionInfo.WallInfo wall = Assert.Single(info.Wall);
            Assert.Equal("w1", wall.Id);
            Assert.Equal(2, wall.Materials.Count);
            Assert.Equal(("m1", 255, 128, 0, "brick.png"), (wall.Materials[0].Id, wall.Materials[0].Color.R, wall.Materials[0].Color.G, wall.Materials[0].Color.B, wall.Materials[0].TextureName));
            Assert.Equal(("m2", 10, 20, 30, "plaster.png"), (wall.Materials[1].Id, wall.Materials[1].Color.R, wall.Materials[1].Color.G, wall.Materials[1].Color.B, wall.Materials[1].TextureName));

            ObjPositionInfo.RoomInfo room = Assert.Single(info.Room);
            Assert.Equal(("f1", 1, 2, 3, "wood.png"), (room.Floor.Material.Id, room.Floor.Material.Color.R, room.Floor.Material.Color.G, room.Floor.Material.Color.B, room.Floor.Material.TextureName));
            Assert.Equal(("c1", 4, 5, 6, "white.png"), (room.Ceil.Material.Id, room.Ceil.Material.Color.R, room.Ceil.Material.Color.G, room.Ceil.Material.Color.B, room.Ceil.Material.TextureName));
        }

        [Fact]
        public void ALayoutWithoutRoomLeavesRoomNull()
        {
            // Room is absent and the one wall has no Materials, so both stay null rather than
            // becoming empty collections. Program handles this by substituting an empty collection
            // before each loop.
            ObjPositionInfo info = JsonConvert.DeserializeObject<ObjPositionInfo>("""{ "Wall": [ { "Id": "w1" } ] }""");

            Assert.Null(info.Room);
            Assert.Null(info.Wall[0].Materials);
        }
    }
}
