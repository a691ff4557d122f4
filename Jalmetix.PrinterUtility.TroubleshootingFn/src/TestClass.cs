/*
 * Groups tests under a name and description. A class counts as supported for a model, emulation
 * and interface when at least one of its tests supports that combination.
 */
using System.Collections.Generic;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    class TestClass : ITestClass
    {
        string name;
        string description;
        List<ITest> tests;

        public TestClass(string _name, string _description, ITest[] _tests)
        {
            name = _name;
            description = _description;
            // Copies the array into a list, so later changes to the caller's array do not reach
            // this class.
            tests = new List<ITest>(_tests);
        }

        bool ITestClass.IsSupported(PrinterModel model, 
            PrinterEmulation emulation, InterfaceType interfaceType)
        {
            foreach (ITest t in tests)
            {
                if (t.IsSupported(model, emulation, interfaceType))
                    return true;
            }
            // Reached when no test matches, including when the class has no tests.
            return false;
        }

        string ITestClass.Name
        {
            get { return name; }
        }

        string ITestClass.Description
        {
            get { return description; }
        }

        ITest[] ITestClass.Tests
        {
            // Returns a new array on each read, so callers cannot change the internal list.
            get { return tests.ToArray(); }
        }

    }
}
