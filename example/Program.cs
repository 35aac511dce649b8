/*
 * Runs both ToRun overloads on delegates that fail twice, then prints the try on which each
 * succeeded.
 */
#:project ../src/Helper.csproj
using RGBSyncStudio.Helper;

var tries = 0;
TryReallyHard.ToRun(() => { if (++tries < 3) throw new Exception("not yet"); }, 5, 100);
Console.WriteLine($"ToRun(Action) worked on try {tries}");

tries = 0;
var answer = TryReallyHard.ToRun(() => ++tries < 3 ? throw new Exception("not yet") : 42, 5, 100);
Console.WriteLine($"ToRun(Func) returned {answer} on try {tries}");
