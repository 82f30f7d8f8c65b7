// Stand-in for the native Velletor engine: reads commands from a file named on the command line, or from standard input.
using Velletor.EngineStandIn;

TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
bool echo = args.Length > 0 || Console.IsInputRedirected;
EngineHost engine = new(Console.Out);
while (input.ReadLine() is { } line)
{
    if (echo && line.Trim().Length > 0) Console.WriteLine("> " + line.Trim());
    if (!engine.Execute(line)) break;
}
