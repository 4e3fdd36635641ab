// Stand-in for the Unity engine (Material, Shader): plain, nothing is drawn; properties are kept and read back.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    public class Material : Object
    {
        Dictionary<string, float> m_Floats = new Dictionary<string, float>();
        Dictionary<string, Vector4> m_Vectors = new Dictionary<string, Vector4>();

        public Material(Shader shader)
        {
            this.shader = shader;
            name = "";
        }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            m_Floats = new Dictionary<string, float>(source.m_Floats);
            m_Vectors = new Dictionary<string, Vector4>(source.m_Vectors);
        }

        public Shader shader { get; set; }

        public Color color
        {
            get { var v = GetVector("_Color"); return new Color(v.x, v.y, v.z, v.w); }
            set { SetColor("_Color", value); }
        }

        public void SetFloat(string name, float value) { m_Floats[name] = value; }
        public void SetVector(string name, Vector4 value) { m_Vectors[name] = value; }
        public Vector4 GetVector(string name) { return m_Vectors.TryGetValue(name, out var v) ? v : Vector4.zero; }
        public void SetColor(string name, Color value) { m_Vectors[name] = new Vector4(value.r, value.g, value.b, value.a); }
    }

    // The shaders are the project's own, src/Shaders/*.shader, copied beside the assembly by the build.
    public sealed class Shader : Object
    {
        static Dictionary<string, Shader> s_Shaders;

        /// <summary>
        /// There are no built-in shaders in this stub. Only names declared in the *.shader files of
        /// a Shaders folder beside the assembly are found, and that folder is read on the first
        /// call only.
        /// </summary>
        public static Shader Find(string name)
        {
            if (s_Shaders == null)
            {
                s_Shaders = new Dictionary<string, Shader>();
                var dir = Path.Combine(Path.GetDirectoryName(typeof(Shader).Assembly.Location), "Shaders");
                if (Directory.Exists(dir))
                {
                    foreach (var file in Directory.GetFiles(dir, "*.shader"))
                    {
                        var m = Regex.Match(File.ReadAllText(file), "Shader\\s+\"([^\"]+)\"");
                        if (m.Success) s_Shaders[m.Groups[1].Value] = new Shader { name = m.Groups[1].Value };
                    }
                }
            }
            return name != null && s_Shaders.TryGetValue(name, out var shader) ? shader : null;
        }
    }
}
