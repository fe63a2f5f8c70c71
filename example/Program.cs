/*
 * Runs a demo: applies one setting line, taken from the first argument or else "Quality: high",
 * and prints the settings as JSON. It then prints four Neon results, three as 16 hex digits and
 * one as a double.
 */
using System;
using Unity.Burst.Intrinsics;
using UnityEngine;
using static Unity.Burst.Intrinsics.Arm.Neon;

var settings = ScriptableObject.CreateInstance<SettingsScriptableObject>();
settings.UpdateSetting(args.Length > 0 ? args[0] : "Quality: high");
Console.WriteLine(JsonUtility.ToJson(settings));

Console.WriteLine($"vrev64_u8(0x0102030405060708) = {vrev64_u8(new v64(0x0102030405060708UL)).ULong0:X16}");
Console.WriteLine($"vceqz_u16(0x0000FFFF00000001) = {vceqz_u16(new v64(0x0000FFFF00000001UL)).ULong0:X16}");
Console.WriteLine($"vtbl1_u8(0x8877665544332211, 0x0800010203040506) = {vtbl1_u8(new v64(0x8877665544332211UL), new v64(0x0800010203040506UL)).ULong0:X16}");
Console.WriteLine($"vfmad_lane_f64(1, 2, 3) = {vfmad_lane_f64(1, 2, new v64(3.0), 0)}");
