/*
 * Concrete test that holds one command byte array per emulation and a list of accepted model,
 * emulation and interface combinations. The constructor works out which emulations are supported
 * from which arrays are non-empty. IsSupported requires both that and a matching combination, so
 * an emulation with an empty command is rejected even if a combination lists it.
 */
using System;
using System.Collections.Generic;

using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    internal class Test : ITest
    {
        private string name;
        private string description;
        private byte[] starLineCommand;
        private byte[] escPosCommand;
        private byte[] pageCommand;
        private AcceptableModelEmulationInterface[]
            SupportedModelsEmulation;
        /// <summary>
        /// Filled only by the constructor, in the order StarLine, EscPos, Page, for each command
        /// array that has at least one byte.
        /// </summary>
        private List<PrinterEmulation> supportedEmmulation;
        public Test(
            string _name,
            string _description,
            AcceptableModelEmulationInterface[]
                _supportedModelsEmulation,
            byte[] _starLineCommand,
            byte[] _escPosCommand,
            byte[] _pageCommand)
        {
            name = _name;
            description = _description;
            SupportedModelsEmulation = _supportedModelsEmulation;
            starLineCommand = _starLineCommand;
            escPosCommand = _escPosCommand;
            pageCommand = _pageCommand;
            supportedEmmulation = new List<PrinterEmulation>();

            // Each command array must be non-null because its Length is read here; an empty array
            // marks that emulation as unsupported. For example, a 5-byte StarLine array with empty
            // EscPos and Page arrays yields support for StarLine only.
            if (starLineCommand.Length != 0)
            {
                supportedEmmulation.Add(PrinterEmulation.StarLine);
            }
            if (escPosCommand.Length != 0)
            {
                supportedEmmulation.Add(PrinterEmulation.EscPos);
            }
            if (pageCommand.Length != 0)
            {
                supportedEmmulation.Add(PrinterEmulation.Page);
            }
        }
        string ITest.Name
        {
            get
            {
                return name;
            }
        }
        string ITest.Description
        {
            get
            {
                return description;
            }
        }
        AcceptableModelEmulationInterface[]
        ITest.SupportedModels
        {
            get
            {
                return SupportedModelsEmulation;
            }
        }
        byte[] ITest.GetCommand(
            PrinterEmulation emualation)
        {
            // Any emulation other than StarLine or EscPos falls through to the page command, and
            // no support check is made here, so the returned array can be empty.
            if (emualation == PrinterEmulation.StarLine)
            {
                return starLineCommand;
            }
            else if (emualation == PrinterEmulation.EscPos)
            {
                return escPosCommand;
            }
            else
            {
                return pageCommand;
            }
        }
        bool ITest.IsSupported(
            PrinterModel model,
            PrinterEmulation emulation,
            InterfaceType interfaceType)
        {
            // Rejects an emulation that has no command bytes before any combination is examined.
            if (!supportedEmmulation.Contains(emulation))
            {
                return false;
            }

            // The first matching combination returns true; an empty combination array gives false.
            foreach (AcceptableModelEmulationInterface amii in
                     SupportedModelsEmulation)
            {
                if (amii.DoesContain(model, emulation, interfaceType))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
