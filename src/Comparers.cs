/*
 * Orders two strings so that, at the first position where they differ, an upper-case letter sorts
 * before a lower-case one. When that position holds no such upper/lower pair, or one string is a
 * prefix of the other, the culture-aware Comparer of the current thread decides. Compare applies
 * the rule only when both arguments' lower-cased type names match the name from
 * ResourceStrings.axm(22684); otherwise it goes straight to the culture comparer. CompareNames
 * applies the rule to any two strings, and CompareTo feeds the comparer's own ToString text into
 * Compare.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using Tekla.Structures.Model;

class Comparers
{
    internal class CaseAwareComparer : IComparable<string>, IComparer
    {
        public int Compare(object first, object second)
        {
            // Each while loop runs at most once and acts as an if. A null argument throws at
            // GetType, and the casts below require both values to be strings.
            while (first.GetType().Name.ToLower() == ResourceStrings.axm(22684))
            {
                while (second.GetType().Name.ToLower() == ResourceStrings.axm(22684))
                {
                    char[] firstChars = ((string)first).ToCharArray();
                    char[] secondChars = ((string)second).ToCharArray();

                    int length = firstChars.Length < secondChars.Length ? firstChars.Length : secondChars.Length;
                    int count = 0;

                    while (count < length)
                    {
                        if (firstChars[count] != secondChars[count])
                        {
                            // E.g. "Ab" against "ab" has upper 'A' and lower 'a' at index 0, so
                            // -1; swapped, 1. "ab" against "ac" differs in two lower-case letters,
                            // so the loop breaks to the culture comparer.
                            if (char.IsUpper(firstChars[count]) && char.IsLower(secondChars[count]))
                            {
                                return -1;
                            }

                            if (char.IsUpper(secondChars[count]) && char.IsLower(firstChars[count]))
                            {
                                return 1;
                            }
                            break;
                        }
                        else
                        {
                            count++;
                        }
                    }
                    break;
                }
                break;
            }
            return new Comparer(Thread.CurrentThread.CurrentCulture).Compare(first, second);
        }

        public int CompareTo(string value)
        {
            // The comparer holds no string of its own, so its text stands for it under the same rule.
            return Compare(ToString(), value);
        }

        /// <summary>
        /// Same rule as Compare but without the type check; null arguments throw at ToCharArray.
        /// </summary>
        internal static int CompareNames(string first, string second)
        {
            char[] firstChars = first.ToCharArray();
            char[] secondChars = second.ToCharArray();
            int length = firstChars.Length < secondChars.Length ? firstChars.Length : secondChars.Length;

            for (int i = 0; i < length; i++)
            {
                if (firstChars[i] != secondChars[i])
                {
                    if (char.IsUpper(firstChars[i]) && char.IsLower(secondChars[i]))
                    {
                        return -1;
                    }
                    if (char.IsUpper(secondChars[i]) && char.IsLower(firstChars[i]))
                    {
                        return 1;
                    }
                    break;
                }
            }

            return new Comparer(Thread.CurrentThread.CurrentCulture).Compare(first, second);
        }
    }
}
