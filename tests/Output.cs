using System;
using System.IO;
using Xunit;

// The scenes, the tank list and the console are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Output
{
    // What the action writes to the console, errors included.
    public static string Capture(Action action)
    {
        TextWriter output = Console.Out, error = Console.Error;
        StringWriter writer = new StringWriter();
        Console.SetOut(writer);
        Console.SetError(writer);
        try
        {
            action();
        } finally
        {
            Console.SetOut(output);
            Console.SetError(error);
        }
        return writer.ToString();
    }
}
