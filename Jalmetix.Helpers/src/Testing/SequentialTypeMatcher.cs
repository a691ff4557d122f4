using System;
using System.Text;
using NMock2;
using System.IO;

namespace Jalmetix.Helpers.Testing
{
    /// <summary>
    /// Nmock2 type expectation
    /// </summary>
    public class SequentialTypeMatcher : Matcher
    {
        private Type[] typesToMatch;

        /// <summary>
        /// Calculate with kind of args match.
        /// </summary>
        /// <param name="typesToMatch"> A sequence of Type's to match to an exact amount of parameters </param>
        /// <returns> A correctly constructed Matcher </returns>
        public static Matcher AreInstancesOfTypes(Type[] typesToMatch)
        {
            return new SequentialTypeMatcher(typesToMatch);
        }

        private SequentialTypeMatcher(Type[] _typesToMatch)
        {
            typesToMatch = _typesToMatch;
        }

        /// <summary>
        /// Describes your object to a given tex stream.
        /// </summary>
        /// <param name="writer"> A stream to describe to. </param>
        public override void DescribeTo(System.IO.TextWriter writer)
        {
            StringBuilder description = new StringBuilder();
            description.Append("kinds of");
            foreach (Type type in typesToMatch)
            {
                description.Append(" ");
                description.Append(type);
            }
            writer.Write(description);
        }

        /// <summary>
        /// Matches wether or not your type expectation returns on a given object.
        /// </summary>
        /// <param name="o"> Array of 1 or more objects </param>
        /// <returns> Wether or not your type expectation is true or false </returns>
        public override bool Matches(object o)
        {
            // NMock2 passes the call's arguments as one object array, so anything else fails to
            // match.
            object[] objects = o as object[];
            if (objects == null) return false;
            // The argument count must equal the number of types exactly.
            if (objects.Length != typesToMatch.Length) return false;
            for (int i = 0; i < typesToMatch.Length; i++)
            {
                // An argument matches its type or any subtype. A null argument never matches,
                // since IsInstanceOfType returns false for null.
                if (!typesToMatch[i].IsInstanceOfType(objects[i]))
                    return false;
            }
            return true;
        }
    }
}
