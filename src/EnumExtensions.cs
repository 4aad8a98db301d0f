/*
 * Maps enum values to and from display text taken from DescriptionAttribute. GetDescription reads
 * the attribute on the value's field and falls back to the field name. GetValueFromDescription
 * scans the enum's fields for the reverse match. When nothing matches, it returns the first item
 * of Enum.GetValues, which lists values sorted by their binary value.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace PDFIndexJoin
{
    public static class EnumExtensions
    {
        /// <summary>
        /// DescriptionAttributeが付いていればその説明文を返す。
        /// なければ、フィールド名が返される
        /// </summary>
        /// <returns></returns>
        public static string GetDescription(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));

            // Without the attribute, the as-cast gives null, so the member name is returned
            // instead; FileType.PDF yields "PDF" from its attribute.
            return (attribute as DescriptionAttribute)?.Description ?? value.ToString();
        }

        /// <summary>
        /// DescriptionAttributeで指定した内容を持つ列挙型を返す
        /// </summary>
        /// <typeparam name="TEnum">列挙型</typeparam>
        /// <param name="description">説明文</param>
        /// <returns></returns>
        public static TEnum GetValueFromDescription<TEnum>(string description) where TEnum : Enum
        {
            foreach (var field in typeof(TEnum).GetFields())
            {
                // FieldInfoから指定したAttributeを取得する
                DescriptionAttribute attribute = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;
                // A field that has a description matches only by that text, never by its name; for
                // FileType, "Text" matches nothing and PDF is returned.
                if (attribute != null && attribute.Description == description)
                {
                    // DescriptionAttribute.Description属性で設定されている文字列が見つかったので、
                    // 対応する列挙型として返す
                    return (TEnum)field.GetValue(null);
                }
                else
                {
                    // DescriptionAttributeが付与されていないものに対しては
                    // 名前で判定する
                    if (attribute == null && field.Name == description)
                        return (TEnum)field.GetValue(null);
                }
            }

            //列挙型の最小値を返す
            return Enum.GetValues(typeof(TEnum)).Cast<TEnum>().First();
        }
    }
}
