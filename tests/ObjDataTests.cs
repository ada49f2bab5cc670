/*
 * Checks that sorting orders groups by materialIndex alone, and that CompareTo returns exactly -1,
 * 0 or 1 as the first index is lower than, equal to or higher than the second.
 */
using System.Linq;
using Xunit;

namespace MeshObjCombiner
{
    public class ObjDataTests
    {
        static ObjData.GObj Group(string name, int materialIndex)
        {
            return new ObjData.GObj { objName = name, materialIndex = materialIndex };
        }

        [Fact]
        public void SortOrdersGroupsByMaterialIndex()
        {
            ObjData data = new ObjData();
            data.gObjs.Add(Group("c", 3));
            data.gObjs.Add(Group("a", 1));
            data.gObjs.Add(Group("b1", 2));
            data.gObjs.Add(Group("z", 0));
            data.gObjs.Add(Group("b2", 2));

            data.gObjs.Sort();

            Assert.Equal(new[] { 0, 1, 2, 2, 3 }, data.gObjs.Select(g => g.materialIndex));
            // Only groups with a unique index are checked by position, because b1 and b2 share
            // index 2 and List.Sort does not keep the order of equal elements.
            Assert.Equal(new[] { "z", "a" }, data.gObjs.Take(2).Select(g => g.objName));
            Assert.Equal("c", data.gObjs[4].objName);
        }

        [Fact]
        public void CompareToFollowsMaterialIndex()
        {
            Assert.Equal(1, Group("a", 5).CompareTo(Group("b", 4)));
            Assert.Equal(0, Group("a", 5).CompareTo(Group("b", 5)));
            Assert.Equal(-1, Group("a", 5).CompareTo(Group("b", 6)));
        }
    }
}
