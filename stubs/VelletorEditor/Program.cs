// Stand-in for the native Velletor editor: reads commands from a file named on the command line, or from standard input.
using Velletor.EditorStandIn;

TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
bool echo = args.Length > 0 || Console.IsInputRedirected;
EditorHost editor = new(Console.Out);
while (input.ReadLine() is { } line)
{
    if (echo && line.Trim().Length > 0) Console.WriteLine("> " + line.Trim());
    if (!editor.Execute(line)) break;
}
