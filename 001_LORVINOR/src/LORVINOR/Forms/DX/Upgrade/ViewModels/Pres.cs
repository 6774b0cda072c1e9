// Pres is the name under which some pages read the app's strings.
global using Pres = BradeNor.Resources.Strings;
