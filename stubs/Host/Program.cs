// Stand-in for the Android head: one command a line from standard input, the page after each.
using Ixtedex.SyveNix.Gun.Host;

AndroidHost.Start();
string line;
while ((line = Console.ReadLine()) != null)
    AndroidHost.Run(line);
