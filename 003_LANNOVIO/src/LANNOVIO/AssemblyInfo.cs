using System.Runtime.CompilerServices;

// The test project reaches the internal clients and subscribers.
[assembly: InternalsVisibleTo("Tests")]
