// The start: does the game's and the caller's part around the library, on the host stand-in.
// dotnet run --project example -- SAVEFILE [GUID=WATCHED,PLAYED,RELEASED ...]
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Cysharp.Threading.Tasks;
using GameHost;
using ST.LossScenes.ApplicationBusinessRules;
using ST.LossScenes.ApplicationBusinessRules.PresenterInterfaces;
using ST.LossScenes.InterfaceAdapters;
using ST.LossScenes.InterfaceAdapters.ViewInterfaces;

// With no arguments it prints the usage and exits with 1; in top-level statements the returned int
// becomes the process exit code.
if (args.Length == 0)
{
    Console.WriteLine("usage: SAVEFILE [GUID=WATCHED,PLAYED,RELEASED ...]");
    return 1;
}

NativeGame.Start();
var saver = new LossSceneSaver(new ISaveLossSceneTool(NativeGame.NewSaveTool(args[0])));
// Load fills saver._viewModels from the save file before the command-line entries are applied. An
// argument for a guid that is already saved therefore replaces its flags, because the index setter
// overwrites where Add would throw.
saver.Load();
foreach (var (guid, resume) in saver._viewModels)
    Console.WriteLine($"saved {guid}: watched {resume.HasBeenWatchedTillTheEnd}, played {resume.HasBeenPlayed}, released {resume.IsReleased}");

// Each extra argument splits on '=' and ',' into four parts, e.g. "GUID=true,false,true" gives the
// guid, then the watched, played and released flags. bool.Parse accepts "true" or "True" and
// throws on other text; Guid.Parse throws on a malformed key.
foreach (var scene in args.Skip(1).Select(arg => arg.Split('=', ',')))
    saver._viewModels[Guid.Parse(scene[0])] = new LossSceneResume(bool.Parse(scene[1]), bool.Parse(scene[2]), bool.Parse(scene[3]));
saver.Save();

var deadView = NativeGame.NewDeadView();
await new IDeadView(deadView).Activate();
// Prints, in order, the strings the native dead view recorded while it was activated.
NativeGame.Report(deadView).ForEach(Console.WriteLine);

new LossSceneActivator(new LossSceneManager(), saver, new ILossSceneView(NativeGame.NewLossSceneView()), new ConsoleSkipUI(), new IDeadView(deadView)).Activate();
return 0;

/// <summary>The game's skip UI, which the caller hands in: prints what it is given.</summary>
class ConsoleSkipUI : ISkipUIActivator
{
    public UniTask GetLossSceneToSkip(IEnumerable<DataToSearch> dataToSearches, CancellationTokenSource cancellationTokenSource, LossSceneDirection direction)
    {
        foreach (var data in dataToSearches)
            Console.WriteLine($"to skip, {direction}: {data.Record.UniqueKey} watched {data.Record.HasBeenWatchedTillTheEnd}, played {data.Record.HasBeenPlayed}, released {data.Record.IsReleased}");
        // default(UniTask) is an already completed task, so nothing waits on the console output.
        return default;
    }
}
