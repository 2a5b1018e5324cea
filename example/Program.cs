/*
 * Reads a JavaScript or VBScript file named on the command line and prints the names of the
 * functions a domScriptParser finds in it. It then prints a scriptlet that calls the first of them
 * and saves the script as the help document of an option file. Parser warnings reach the console
 * through ConsoleNotifier.
 */
using System;
using System.IO;
using System.Linq;
using Veltelio.Postprocessor.Dom.Fundamental;
using Veltelio.Postprocessor.Dom.Optfile;

namespace Veltelio.Postprocessor.Example
{
  /// <summary>
  /// Lists the functions of a script, builds a scriptlet that calls the first one, and saves an
  /// option file with the script as a help document.
  /// </summary>
  class Program
  {
    class ConsoleNotifier : INotifier
    {
      public void Notify(INotification a_notification)
      {
        Console.WriteLine("warning: " + string.Join(" ", a_notification.Parameters));
      }
    }

    static int Main(string[] a_args)
    {
      if (a_args.Length != 2)
      {
        Console.Error.WriteLine("usage: mono Example.exe SCRIPT(.js|.vbs) OPTFILE");
        return 1;
      }
      string script = File.ReadAllText(a_args[0]);
      // Only a .vbs ending, in any letter case, selects VBScript; every other file name is parsed
      // as JavaScript.
      bool vb = a_args[0].EndsWith(".vbs", StringComparison.OrdinalIgnoreCase);

      domFunctionList functions = new domScriptParser(new ConsoleNotifier(), vb ? eLanguage.VBScript : eLanguage.JavaScript).ExtractFunctions(script);
      foreach (domFunction function in functions)
      {
        Console.WriteLine("function: " + function.Name);
      }

      if (functions.Count > 0)
      {
        IScriptletBuilder builder = vb ? (IScriptletBuilder)new domScriptletBuilderVb() : new domScriptletBuilderJs();
        // For a first function named first, the scriptlet function is Call_first and it calls
        // first().
        builder.OpenFunction("Call_" + functions.First().Name);
        builder.AppendCall(functions.First().Name + "()");
        builder.CloseFunction();
        Console.Write(builder.Result);
      }

      // The option file is saved even when no function was found.
      var composer = new domOptfileDataComposerPmoptz3();
      composer.SetHelpDocument(Path.GetFileName(a_args[0]), script);
      composer.Save(a_args[1]);
      Console.WriteLine("saved: " + a_args[1]);
      return 0;
    }
  }
}
