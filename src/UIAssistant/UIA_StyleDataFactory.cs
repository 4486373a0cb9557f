/*
 * Turns saved style JSON into a UIA_StyleData and converts Unity vectors and colors to and from
 * JSON number arrays. JsonToStyleData splits the JSON into a group name and one nested object per
 * component key. It then picks a style class from the part of each key before '@', reads the
 * object into it and stores it under the full key. Array reading needs enough numbers, or it
 * returns zero vectors or white.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using UIAssistant;

namespace UIAssistant
{
    public class UIA_StyleDataFactory
    {
        /// <summary>
        /// Index values must match the switch cases in JsonToStyleData.
        /// </summary>
        private static Dictionary<string, int> s_StyleTypeMap;

        /// <summary>
        /// Used as an iterator: the first MoveNext yields null and the parsed data arrives only on
        /// the second. An empty string stops after the null, so callers must check Current. The
        /// whole parse happens within one MoveNext.
        /// </summary>
        public static IEnumerator<UIA_StyleData> JsonToStyleData(string _js)
        {
            yield return null;
            if (string.IsNullOrEmpty(_js))
            {
                yield break;
            }
            StyleSaveData saveData = new StyleSaveData();
            // Malformed JSON makes JsonMapper throw here, inside MoveNext.
            saveData.FromJson(_js);
            UIA_StyleData ret = new UIA_StyleData();
            ret.m_Name = saveData.m_Name;
            ret.m_Datas = new Dictionary<string, UIA_BaseCompStyle>();
            foreach (KeyValuePair<string, JsonData> item in saveData.m_Data)
            {
                if (!string.IsNullOrEmpty(item.Key))
                {
                    // A key such as "UIA_NormalButton@OK" gives "UIA_NormalButton" as the first
                    // part, and a key without '@' uses the whole key.
                    string[] array = item.Key.Split('@');
                    if (array == null || array.Length < 1)
                    {
                        continue;
                    }
                    UIA_BaseCompStyle style = null;
                    string key = array[0];
                    if (key != null)
                    {
                        int value;
                        // The type map is built lazily on first use; its keys are the component
                        // class names that GetComponentName puts before the '@'.
                        if (s_StyleTypeMap == null)
                        {
                            s_StyleTypeMap = new Dictionary<string, int>(3)
                            {
                                {
                                    "UIA_ComplexButton",
                                    0
                                },
                                {
                                    "UIA_NormalButton",
                                    1
                                },
                                {
                                    "UIA_NormalImage",
                                    2
                                }
                            };
                        }
                        if (s_StyleTypeMap.TryGetValue(key, out value))
                        {
                            switch (value)
                            {
                                case 0:
                                    style = new UIA_ComplexButStyle();
                                    break;
                                case 1:
                                    style = new UIA_NormalButtonStyle();
                                    break;
                                case 2:
                                    style = new UIA_NoramlImagStyle();
                                    break;
                            }
                        }
                    }
                    // Unknown class names fall back to the base style, so only Size is read for
                    // them.
                    if (style == null)
                    {
                        style = new UIA_BaseCompStyle();
                    }
                    style.FromJson(item.Value);
                    // The full key is kept, which matches what GetComponentName builds when a
                    // component looks up its style.
                    ret.m_Datas.Add(item.Key, style);
                }
            }
            yield return ret;
        }

        public static string Vector2ToJson(Vector2 _Vet)
        {
            double[] data = new double[2] { _Vet.x, _Vet.y };
            return JsonMapper.ToJson(data);
        }

        public static Vector2 JsonToVector2(string _Js)
        {
            if (string.IsNullOrEmpty(_Js))
            {
                return Vector2.zero;
            }
            double[] array = JsonMapper.ToObject<double[]>(_Js);
            Vector2 zero = Vector2.zero;
            // Fewer than two numbers give (0,0), and extra numbers are ignored. For example,
            // "[3.0]" returns (0,0) and "[3.0,4.0,5.0]" returns (3,4).
            if (array != null && array.Length > 1)
            {
                zero.x = (float)array[0];
                zero.y = (float)array[1];
            }
            return zero;
        }

        public static string Vector3ToJson(Vector3 _Vet)
        {
            double[] data = new double[3] { _Vet.x, _Vet.y, _Vet.z };
            return JsonMapper.ToJson(data);
        }

        public static Vector3 JsonToVector3(string _Js)
        {
            if (string.IsNullOrEmpty(_Js))
            {
                return Vector3.zero;
            }
            double[] array = JsonMapper.ToObject<double[]>(_Js);
            Vector3 zero = Vector3.zero;
            // At least three numbers are needed; otherwise all parts stay zero.
            if (array != null && array.Length > 2)
            {
                zero.x = (float)array[0];
                zero.y = (float)array[1];
                zero.z = (float)array[2];
            }
            return zero;
        }

        public static string Vector4ToJson(Vector4 _Vet)
        {
            double[] data = new double[4] { _Vet.x, _Vet.y, _Vet.z, _Vet.w };
            return JsonMapper.ToJson(data);
        }

        public static Vector4 JsonToVector4(string _Js)
        {
            if (string.IsNullOrEmpty(_Js))
            {
                return Vector4.zero;
            }
            double[] array = JsonMapper.ToObject<double[]>(_Js);
            Vector4 zero = Vector4.zero;
            // At least four numbers are needed; otherwise all parts stay zero.
            if (array != null && array.Length > 3)
            {
                zero.x = (float)array[0];
                zero.y = (float)array[1];
                zero.z = (float)array[2];
                zero.w = (float)array[3];
            }
            return zero;
        }

        public static string ColorToJson(Color _Color)
        {
            double[] data = new double[4]
            {
                _Color.r,
                _Color.g,
                _Color.b,
                _Color.a
            };
            return JsonMapper.ToJson(data);
        }

        public static Color JsonToColor(string _Js)
        {
            if (string.IsNullOrEmpty(_Js))
            {
                return Color.white;
            }
            double[] array = JsonMapper.ToObject<double[]>(_Js);
            Color white = Color.white;
            // A short array falls back to opaque white, not black. For example, "[1.0,0.0,0.0]"
            // has only three numbers and returns white.
            if (array != null && array.Length > 3)
            {
                white.r = (float)array[0];
                white.g = (float)array[1];
                white.b = (float)array[2];
                white.a = (float)array[3];
            }
            return white;
        }

        public static string GetAssetPath(UnityEngine.Object _ob)
        {
            return string.Empty;
        }

        /// <summary>
        /// An empty or null path returns null without loading, and a path Resources.Load cannot
        /// find also yields null.
        /// </summary>
        public static T GetAsset<T>(string _Path) where T : UnityEngine.Object
        {
            // Style assets are found by their path under Resources.
            return string.IsNullOrEmpty(_Path) ? null : Resources.Load<T>(_Path);
        }

        /// <summary>
        /// Flat save format: one JSON object whose "Name" key holds the style group name, while
        /// every other key holds one component's style object.
        /// </summary>
        internal class StyleSaveData
        {
            public string m_Name;

            public Dictionary<string, JsonData> m_Data;

            public StyleSaveData(string _Name)
            {
                m_Name = _Name;
                m_Data = new Dictionary<string, JsonData>();
            }

            public StyleSaveData()
            {
                m_Name = string.Empty;
                m_Data = new Dictionary<string, JsonData>();
            }

            public string ToJson()
            {
                JsonData json = new JsonData();
                json["Name"] = m_Name;
                foreach (KeyValuePair<string, JsonData> item in m_Data)
                {
                    // Entries with null values are skipped, so they are missing after a round trip
                    // through FromJson.
                    if (item.Value != null)
                    {
                        json[item.Key] = item.Value;
                    }
                }
                return json.ToJson();
            }

            /// <summary>
            /// The input must be a JSON object. Because keys are added with Add, each parse should
            /// use a fresh instance, since a repeated key would throw.
            /// </summary>
            public void FromJson(string _Js)
            {
                JsonData json = JsonMapper.ToObject(_Js);
                if (json.Keys.Contains("Name"))
                {
                    m_Name = json["Name"].ToString();
                }
                foreach (string key in json.Keys)
                {
                    if (!string.IsNullOrEmpty(key) && key != "Name")
                    {
                        m_Data.Add(key, json[key]);
                    }
                }
            }
        }
    }
}
