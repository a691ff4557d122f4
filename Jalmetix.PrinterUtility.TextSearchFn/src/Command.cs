/*
 * Command byte contracts. ICommandSimple only yields fixed bytes. ICommand also takes an emulation
 * and exposes macro bytes, a description form and a Length that callers sum against a size limit.
 */
using System;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.PrinterUtility.TextSearchFn.CommandClass;

namespace Jalmetix.PrinterUtility.TextSearchFn
{
    /// <summary>
    /// コマンドを返却する。
    /// </summary>
    interface ICommandSimple
    {
        Byte[] Command { get; }
    }

    /// <summary>
    /// コマンドを返却する。データを付加する機能も提供する。
    /// </summary>
    interface ICommand
    {
        PrinterEmulation Emulation { set; }
        Byte[] MacroCommand { get; }
        Int32 Length { get; }
        Byte[] MacroDescriptionCommand { get; }
    }
}
