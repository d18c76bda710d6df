// A stand-in for the error manager service, which can't be had here: it hosts ErrorManagerService
// until the process is stopped.
using System;
using System.Threading;

namespace ErrorManagerStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            var address = args.Length > 0 ? args[0] : ErrorManagerService.DefaultAddress;
            ErrorManagerService.Open(new ErrorManagerService(), address);
            Console.WriteLine("Error manager service stand-in listening at " + address);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
