/*
 * Prints whether Client.IsKeyValid accepts the first three command-line arguments.
 */
#:project src
System.Console.WriteLine(GartaNia.Client.IsKeyValid(args[0], args[1], args[2]));
