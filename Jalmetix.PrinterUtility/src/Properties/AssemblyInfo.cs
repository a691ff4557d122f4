using System.Runtime.CompilerServices;

// The tests create the program's classes (PrinterConnection through InternalFactory).
[assembly: InternalsVisibleTo("Jalmetix.Tests")]
