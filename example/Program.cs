// Uses the exporter as a mod does: exports a model, loads the file back and prints what came of it.
using System;
using System.IO;
using GameAssembly;
using Il2CppUniVRM10.RuntimeExporterSample;
using UnityEngine;

if (args.Length < 3)
{
	Console.WriteLine("usage: dotnet run --project example -- DIR MODEL META");
	return 1;
}
Game.DataFolder = args[0];
var exported = Path.Combine(args[0], "export.vrm");
var exporter = new VRM10RuntimeExporter();
exporter.m_meta.Name = args[2];
exporter.Export(new GameObject(args[1]));
File.Copy(exported, Path.Combine(args[0], "model.vrm"), true);
exporter.Load();
Console.WriteLine($"export.vrm: {new FileInfo(exported).Length} bytes; loaded model: {exporter.m_model?.name}");
return 0;
