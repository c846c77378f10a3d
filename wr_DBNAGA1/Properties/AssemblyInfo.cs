using System.Runtime.CompilerServices;

// The NagaWS1 stand-in server (stubs/NagaWS1) unpacks requests with the same key the client uses.
[assembly: InternalsVisibleTo("NagaWS1")]
