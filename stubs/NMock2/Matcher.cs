// Stand-in for NMock2 (not served on NuGet): only the Matcher base class that
// Jalmetix.Helpers' Testing/ derives from, with the two members its matchers override.
using System.IO;

namespace NMock2
{
    /// <summary>
    /// An argument matcher: decides whether a value matches and describes what it expects.
    /// </summary>
    public abstract class Matcher
    {
        public abstract bool Matches(object o);

        public abstract void DescribeTo(TextWriter writer);
    }
}
