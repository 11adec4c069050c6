/*
 * Formats an id string into space-separated groups of three taken from the right end, keeping at
 * most the last nine characters. Format takes three groups off the end with BuildElements, joins
 * them left to right with BuildGroupString and drops the trailing space. For example, "12345"
 * becomes "12 345" and "12345678901" becomes "345 678 901". The group lists are static fields
 * shared by all calls, and each call fills and then clears them.
 */
using System.Collections.Generic;


namespace GarvaVia
{
    public class MembershipIdFormatter
    {
        private static readonly int _firstGroupingSize = 3;
        private static readonly int _firstGroupingRepeat = 1;

        private static readonly int _secondGroupingSize = 3;
        private static readonly int _secondGroupingRepeat = 1;

        private static readonly int _thirdGroupingSize = 3;
        private static readonly int _thirdGroupingRepeat = 1;

        private static List<string> _firstGroupElments;
        private static List<string> _secondGroupElments;
        private static List<string> _thirdGroupElments;

        /// <summary>
        /// With the current sizes and repeats this is 3 + 3 + 3 = 9, the most characters Format
        /// keeps.
        /// </summary>
        public static int TextLength { get {  return _firstGroupingSize * _firstGroupingRepeat + _secondGroupingSize * _secondGroupingRepeat + _thirdGroupingSize * _thirdGroupingRepeat;}}
        public static string Format(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            // Each call shortens text through the ref parameter, so order matters: the first group
            // is the rightmost three characters and the third is the leftmost.
            _firstGroupElments = BuildElements(ref text, _firstGroupingRepeat, _firstGroupingSize);
            _secondGroupElments = BuildElements(ref text, _secondGroupingRepeat, _secondGroupingSize);
            _thirdGroupElments = BuildElements(ref text, _thirdGroupingRepeat, _thirdGroupingSize);
            string result = BuildGroupString(_thirdGroupElments) + BuildGroupString(_secondGroupElments) +
                            BuildGroupString(_firstGroupElments);
            _firstGroupElments.Clear();
            _secondGroupElments.Clear();
            _thirdGroupElments.Clear();
            if (string.IsNullOrEmpty(result))
                return string.Empty;
            // Removes the single space left after the last group.
            return result.Remove(result.Length - 1, 1);
        }

        private static string BuildGroupString(List<string> elements)
        {
            string result = string.Empty;
            foreach (string element in elements)
            {
                // Prepends, so elements come out in reverse order of addition; with a repeat of 1,
                // each list holds at most one element.
                result = (string.Format("{0} ", element) + result);
            }
            return result;
        }

        private static List<string> BuildElements(ref string content, int repeat, int size)
        {
            var list = new List<string>();
            if (string.IsNullOrEmpty(content))
                return list;
            for (int i = 0; i < repeat; i++)
            {
                // Takes a full group from the end when enough characters remain, otherwise
                // whatever is left, such as "12" after "345" was taken.
                if (content.Length >= size)
                {
                    list.Add(content.Substring(content.Length - size, size));
                    content = content.Remove(content.Length - size, size);
                }
                else if(content.Length > 0)
                {
                    list.Add(content);
                    content = string.Empty;
                }
            }
            return list;
        }
    }
}
