/*
 * Reads JSON into a List<Column> from any of three shapes: an array of header strings, an array of
 * column objects, or a single column object. Ordinals are assigned 1-based by position. Writing is
 * turned off, so the serializer's default output is used when serializing.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace Mileto.Library.Entities
{
    public class HeaderArrayOrColumnListConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return (objectType == typeof(List<Column>) || objectType == typeof(List<string>));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var token = JToken.Load(reader);

            // An empty array gives an empty list. The type of the first element alone decides how
            // the whole array is read.
            if (token.Type == JTokenType.Array)
            {
                if (token.First == null)
                {
                    return new List<Column>();
                }

                // Example: ["Name","Age"] becomes Name with Ordinal 1 and Age with Ordinal 2.
                if (token.First.Type == JTokenType.String)
                {
                    try
                    {
                        var result = new List<Column>();
                        // If the strings can't be converted, the empty catch lets control fall
                        // through to the single-object read at the end.
                        var arr = token.ToObject<List<string>>();

                        for (int i = 0; i < arr.Count; i++)
                        {
                            result.Add(new Column()
                            {
                                Name = arr[i],
                                Ordinal = i + 1
                            });
                        }

                        return result;
                    }
                    catch { }
                }
                else if (token.First.Type == JTokenType.Object)
                {
                    // Any Ordinal given in the JSON is overwritten with its 1-based position in
                    // the array.
                    var result = token.ToObject<List<Column>>();
                    int i = 0;

                    foreach (var col in result)
                      col.Ordinal = ++i;

                    return result;
                }
            }


            // Reached for a lone object, for an array whose first element is neither string nor
            // object, and after a failed string read; the result is a one-element list.
            return new List<Column>() { token.ToObject<Column>() };
        }

        /// <summary>
        /// False makes Json.NET use its default serialization, so WriteJson is never called.
        /// </summary>
        public override bool CanWrite
        {
            get { return false; }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
