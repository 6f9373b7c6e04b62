// Stand-in for Unity's UnityEngine.JsonUtility (no Unity runs here): JSON over public fields; properties are not written.
using System;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	public static class JsonUtility
	{
		public static string ToJson(object obj)
		{
			// Unity also writes private [SerializeField] fields; this stub writes public fields
			// only.
			return JsonSerializer.Serialize(obj.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public).ToDictionary(field => field.Name, field => field.GetValue(obj)));
		}

		public static T FromJson<T>(string json)
		{
			var obj = (T)Activator.CreateInstance(typeof(T), true);
			using (JsonDocument document = JsonDocument.Parse(json))
			{
				foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
				{
					if (document.RootElement.TryGetProperty(field.Name, out JsonElement value))
					{
						field.SetValue(obj, value.Deserialize(field.FieldType));
					}
				}
			}
			return obj;
		}
	}
}
