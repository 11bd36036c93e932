// Stand-in for Microsoft.SmallBasic.Library's Primitive: a value that is text, a number or an array,
// with only the members the game calls.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
    public struct Primitive
    {
        private readonly string text;
        private readonly Dictionary<string, Primitive> items;

        private Primitive(string text, Dictionary<string, Primitive> items)
        {
            this.text = text;
            this.items = items;
        }

        internal decimal Number
        {
            get
            {
                TryNumber(out decimal number);
                return number;
            }
        }

        private bool TryNumber(out decimal number)
        {
            return decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        }

        private static Primitive Of(decimal number)
        {
            return number.ToString(CultureInfo.InvariantCulture);
        }

        private static Primitive Of(bool value)
        {
            return value ? "True" : "False";
        }

        public static implicit operator Primitive(int value)
        {
            return Of(value);
        }

        public static implicit operator Primitive(string value)
        {
            return new Primitive(value, null);
        }

        /// <summary>
        /// Always numeric here: text that is not a number counts as 0, where Small Basic joins two
        /// such values as text.
        /// </summary>
        public static Primitive operator +(Primitive left, Primitive right)
        {
            return Of(left.Number + right.Number);
        }

        public static Primitive operator -(Primitive left, Primitive right)
        {
            return Of(left.Number - right.Number);
        }

        public static Primitive operator *(Primitive left, Primitive right)
        {
            return Of(left.Number * right.Number);
        }

        public static Primitive operator <(Primitive left, Primitive right)
        {
            return Of(left.Number < right.Number);
        }

        public static Primitive operator >(Primitive left, Primitive right)
        {
            return Of(left.Number > right.Number);
        }

        public static Primitive operator ==(Primitive left, Primitive right)
        {
            return Of(Equal(left, right));
        }

        public static Primitive operator !=(Primitive left, Primitive right)
        {
            return Of(!Equal(left, right));
        }

        private static bool Equal(Primitive left, Primitive right)
        {
            if (left.TryNumber(out decimal a) && right.TryNumber(out decimal b))
            {
                return a == b;
            }
            return string.Equals(left.ToString(), right.ToString(), StringComparison.Ordinal);
        }

        public static bool ConvertToBoolean(Primitive primitive)
        {
            return string.Equals(primitive.text, "true", StringComparison.OrdinalIgnoreCase);
        }

        public static Primitive SetArrayValue(Primitive value, Primitive array, Primitive index)
        {
            var items = array.items == null ? new Dictionary<string, Primitive>() : new Dictionary<string, Primitive>(array.items);
            items[index.ToString()] = value;
            return new Primitive(null, items);
        }

        public static Primitive GetArrayValue(Primitive array, Primitive index)
        {
            return array.items != null && array.items.TryGetValue(index.ToString(), out Primitive value) ? value : default(Primitive);
        }

        public override string ToString()
        {
            return text ?? "";
        }
    }
}
