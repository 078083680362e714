using System;
using XMLManager;

//Reads a settings file as one of the four settings types and writes it back to another file.
string[] settingsTypes = { "EventFilters", "DataManipulation", "SeverityValues", "FieldsMapping" };
if (args.Length != 3 || Array.IndexOf(settingsTypes, args[0]) < 0)
{
    Console.WriteLine("usage: dotnet run --project example -- <" + string.Join("|", settingsTypes) + "> <in.xml> <out.xml>");
    return 1;
}

Type type = typeof(XMLParser).Assembly.GetType("XMLManager." + args[0]);
object settings = new XMLParser().ParseXML(args[1], type);
new XMLGenerator().SaveXML(args[2], settings, type);
Console.WriteLine("Saved " + type.Name + " from " + args[1] + " to " + args[2]);
return 0;
