// A stand-in for the game and for the program that is started after it, neither of which this
// machine has. It appends its own file name to starts.log in the working directory, one line a
// start, then runs until it is killed.
using System;
using System.IO;
using System.Threading;

File.AppendAllText("starts.log", Path.GetFileName(Environment.ProcessPath) + Environment.NewLine);
Thread.Sleep(Timeout.Infinite);
