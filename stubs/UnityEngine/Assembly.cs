// The tests read what the stand-in keeps in place of output (animator parameters, sounds played).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("tests")]
