using System.Runtime.CompilerServices;

// The tests reach the internal model and printer access.
[assembly: InternalsVisibleTo("Jalmetix.Tests")]
