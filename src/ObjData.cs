/*
 * Holds mesh data in memory as a list of groups. Each group owns its own lists of float triples,
 * float pairs, float triples and faces, plus a name, a material name and an integer material
 * index. CompareTo lets groups be sorted by that index. Two small records pair a name with a
 * second string, and a material name with a Vec3b color and an optional texture name.
 */
using System;
using System.Collections.Generic;
using OpenCvSharp;

namespace MeshObjCombiner
{
    public class ObjData
    {
        /// <summary>
        /// Implements the non-generic IComparable, so List&lt;GObj&gt;.Sort() orders groups by
        /// materialIndex alone.
        /// </summary>
        public class GObj : IComparable
        {
            public class objV
            {
                public float x, y, z;

                public objV(float mx, float my, float mz)
                {
                    x = mx;
                    y = my;
                    z = mz;
                }
            }
            public class objVt
            {
                public float x, y;

                public objVt(float mx, float my)
                {
                    x = mx;
                    y = my;
                }
            }
            public class objVn
            {
                public float x, y, z;

                public objVn(float mx, float my, float mz)
                {
                    x = mx;
                    y = my;
                    z = mz;
                }
            }
            public class objF
            {
                /// <summary>
                /// One entry of a face: three integers kept together in the order given to the
                /// constructor.
                /// </summary>
                public class fvfvtfvn
                {
                    public int fv;
                    public int fvt;
                    public int fvn;

                    public fvfvtfvn( int v , int vt , int vn )
                    {
                        fv = v;
                        fvt = vt;
                        fvn = vn;
                    }
                }
                public List<fvfvtfvn> fvfvtfvns = new List<fvfvtfvn>();
            }

            public List<objV> objVs = new List<objV>();
            public List<objVn> objVns = new List<objVn>();
            public List<objVt> objVts = new List<objVt>();
            public List<objF> objFs = new List<objF>();

            public string objName;
            public string materialName;
            public int materialIndex;
            /// <summary>
            /// Unlike the other fields, this one starts at -99 rather than the int default of zero.
            /// </summary>
            public int fIndex = -99;

            public int CompareTo(object obj)
            {
                // A null argument passes the cast and then throws on the field read below, and any
                // non-GObj argument throws InvalidCastException. Example: materialIndex 2 against
                // 5 returns -1, so 2 sorts first. Equal indices return 0, and List.Sort is not
                // stable, so groups sharing an index may end up in any relative order.
                GObj an = (GObj)obj;
                if (this.materialIndex > an.materialIndex)
                {
                    return 1;
                }
                else if(this.materialIndex == an.materialIndex)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
        }

        public List<GObj> gObjs = new List<GObj>();
    }

    class Status
    {
        public string name;
        public string simpleModel;

        public Status( string n , string s )
        {
            name = n;
            simpleModel = s;
        }
    }

    class MatInfo
    {
        public string matName;
        public Vec3b color;
        /// <summary>
        /// haveTexture is stored apart from textureName, and the constructor does not check that
        /// the two agree.
        /// </summary>
        public bool haveTexture;
        public string textureName;

        public MatInfo(string n , Vec3b c, bool h, string t)
        {
            matName = n;
            color = c;
            haveTexture = h;
            textureName = t;
        }
    }
}
