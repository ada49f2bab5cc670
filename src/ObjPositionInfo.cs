/*
 * Describes a scene layout as plain data: a list of named objects with a position, a
 * four-component rotation and a scale, a list of walls each with several materials, and a list of
 * rooms each with one floor and one ceiling material. Every material carries an id, integer R, G
 * and B values and a texture name. No field is initialized, so every list and nested reference is
 * null until assigned.
 */
using System.Collections.Generic;

namespace MeshObjCombiner
{
    public class ObjPositionInfo
    {
        public class ObjInfo
        {
            public class TransformInfo
            {
                public class PositionInfo
                {
                    public float x, y, z;
                }
                public class RotationInfo
                {
                    /// <summary>
                    /// Has four components, unlike position and scale, which have three; nothing
                    /// here normalizes them.
                    /// </summary>
                    public float x, y, z, w;
                }
                public class ScaleInfo
                {
                    public float x, y, z;
                }

                public PositionInfo position;
                public RotationInfo rotation;
                public ScaleInfo scale;
            }
            public string ObjName;
            public TransformInfo Transform;
        }
        public class WallInfo
        {
            public class MaterialInfo
            {
                public class ColorInfo
                {
                    /// <summary>
                    /// These are plain ints with no range check, so values outside 0 to 255 are
                    /// kept as given.
                    /// </summary>
                    public int R, G, B;
                }
                public string Id;
                public ColorInfo Color;
                public string TextureName;
            }
            public string Id;
            public List<MaterialInfo> Materials;
        }
        public class RoomInfo
        {
            public class FloorInfo
            {
                /// <summary>
                /// Wall, floor and ceiling each declare their own MaterialInfo and ColorInfo, so
                /// these are distinct types with matching fields. An instance of one cannot be
                /// assigned to another's field without copying.
                /// </summary>
                public class MaterialInfo
                {
                    public class ColorInfo
                    {
                        public int R, G, B;
                    }
                    public string Id;
                    public ColorInfo Color;
                    public string TextureName;
                }
                public MaterialInfo Material;
            }
            public class CeilInfo
            {
                public class MaterialInfo
                {
                    public class ColorInfo
                    {
                        public int R, G, B;
                    }
                    public string Id;
                    public ColorInfo Color;
                    public string TextureName;
                }
                public MaterialInfo Material;
            }
            public FloorInfo Floor;
            public CeilInfo Ceil;
        }

        public List<ObjInfo> Gameobject;
        public List<WallInfo> Wall;
        public List<RoomInfo> Room;
    }
}
