/*
 * An NMock2 matcher that accepts any argument castable to DelegateType and keeps the last accepted
 * value, so a test can read it back through Delegate.
 */
using System;
using System.IO;
using NMock2;

namespace Jalmetix.Helpers.Testing
{
    public class DelegateMatcher<DelegateType> : Matcher
    {
        private DelegateType delegateObject;
        private InvalidCastException typeCastException;

        public override void DescribeTo(TextWriter writer)
        {
            writer.Write("delegate of type " + typeof(DelegateType));
        }

        public override bool Matches(object o)
        {
            try
            {
                // When DelegateType is a reference type, a null argument casts and matches, which
                // leaves Delegate null.
                delegateObject = (DelegateType)o;
                return true;
            }
            catch (InvalidCastException e)
            {
                typeCastException = e;
                return false;
            }
        }

        /// <summary>
        /// Holds the value from the most recent successful match; a failed match leaves it
        /// unchanged, and it is default before any match.
        /// </summary>
        public DelegateType Delegate
        {
            get
            {
                return delegateObject;
            }
        }
    }
}
