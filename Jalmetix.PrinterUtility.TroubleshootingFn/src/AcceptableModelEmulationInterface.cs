/*
 * Holds one accepted combination of a printer model, an emulation and one or more interfaces, and
 * answers whether a given triple matches it. Test keeps an array of these and asks each one in
 * turn through DoesContain.
 */
using System.Collections.Generic;

using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    internal class AcceptableModelEmulationInterface
    {
        private PrinterModel model;
        private PrinterEmulation emulation;
        private InterfaceType[] supportedInterfaces;

        public AcceptableModelEmulationInterface(
            PrinterModel _model,
            PrinterEmulation _emulation,
            params InterfaceType[] _supportedInterfaces)
        {
            model = _model;
            emulation = _emulation;
            supportedInterfaces = _supportedInterfaces;
        }

        public bool DoesContain(PrinterModel _model,
                                PrinterEmulation _emulation,
                                InterfaceType _interface)
        {
            List<InterfaceType> si =
                new List<InterfaceType>(supportedInterfaces);

            // A match needs all three values: the model and emulation must be equal, and the
            // interface must be among those given at construction. If no interfaces were given,
            // the result is always false.
            if (model == _model &&
                emulation == _emulation &&
                si.Contains(_interface))
            {
                return true;
            }

            return false;
        }
    }
}
