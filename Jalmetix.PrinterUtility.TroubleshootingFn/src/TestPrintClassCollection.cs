namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    using System.Collections.Generic;

    using Jalmetix.PrinterUtility.PrinterUtilityFn;

    /// <summary>
    /// Implements the main collection class for containing troubleshooting printer tests.
    /// </summary>
    class TestPrintClassCollection : ITestPrintCollection
    {
        /// <summary>
        /// Holds all classes of printer tests.
        /// </summary>
        ITestClass[] classes;

        /// <summary>
        /// The model of the printer the collection is supposed to work for.
        /// </summary>
        PrinterModel model;

        /// <summary>
        /// The emulation type of the printer the collection is supposed to work for.
        /// </summary>
        PrinterEmulation emulation;

        /// <summary>
        /// The connection type of the printer; it is checked alongside model and emulation in every
        /// support test.
        /// </summary>
        PrinterUtilityFn.InterfaceType interfaceType;

        /// <summary>
        /// Initializes a new <see cref="TestPrintClassCollection"/> object.
        /// </summary>
        /// <param name="_model">The model of the printer the collection is supposed to work for.</param>
        /// <param name="_emulation">The emulation type of the printer the collection is supposed to work for.</param>
        /// <param name="_classes">An array of <see cref="ITestClass"/> that are to be accessible via the
        /// <see cref="ITestPrintCollection"/> interface.</param>
        public TestPrintClassCollection(PrinterModel _model, PrinterEmulation _emulation, PrinterUtilityFn.InterfaceType _interfaceType, ITestClass[] _classes)
        {
            // The array is stored as given, not copied, so later changes to its elements show
            // through this collection. A null array makes every member throw on first use.
            this.classes = _classes;
            this.model = _model;
            this.emulation = _emulation;
            this.interfaceType = _interfaceType;
        }

        /// <summary>
        /// Gives a list of classes of printer tests supported by model and emulation this collection was set up for.
        /// </summary>
        string[] ITestPrintCollection.AvailableClasses
        {
            get
            {
                List<string> lstrClasses = new List<string>();
                foreach (ITestClass t in this.classes)
                {
                    // Names are added in array order. Two supported classes with the same name
                    // both appear, but the lookups below only ever reach the first.
                    if (t.IsSupported(this.model, this.emulation, this.interfaceType))
                    {
                        lstrClasses.Add(t.Name);
                    }
                }

                return lstrClasses.ToArray();
            }
        }

        /// <summary>
        /// Gives a list of tests in a specified class of printer tests supported by model and emulation this 
        /// collection was set up for.
        /// </summary>
        /// <param name="className">The name of the printer test class for which to get all supported tests.</param>
        /// <returns>The names of all printer tests in the class of printer tests that are supported by
        /// the model and emulation this collection was set up for.</returns>
        string[] ITestPrintCollection.AvailableTestInClass(string className)
        {
            List<string> lstrTests = new List<string>();
            foreach (ITestClass t in this.classes)
            {
                // A test is listed only when its class and the test itself both support this
                // model, emulation and interface type. An unknown or unsupported class name gives
                // an empty array, not an error.
                if (t.Name == className && t.IsSupported(this.model, this.emulation, this.interfaceType))
                {
                    foreach (ITest p in t.Tests)
                    {
                        if (p.IsSupported(this.model, this.emulation, this.interfaceType))
                        {
                            lstrTests.Add(p.Name);
                        }
                    }
                }
            }

            return lstrTests.ToArray();
        }

        /// <summary>
        /// Gives an end-user description of a class of printer tests.
        /// </summary>
        /// <param name="className">Name of the printer test class.</param>
        /// <returns>End-user description of the printer test class.</returns>
        string ITestPrintCollection.GetClassDescription(string className)
        {
            // Helper_GetClass returns null for an unknown or unsupported class name, so this
            // throws instead of giving a description.
            return this.Helper_GetClass(className).Description;
        }

        /// <summary>
        /// Gives an end-user description of a printer test in a class of printer tests.
        /// </summary>
        /// <param name="className">Name of the printer test class.</param>
        /// <param name="testName">Name of the printer test in the printer test class.</param>
        /// <returns>End-user description of the printer test in the class of printer test.</returns>
        string ITestPrintCollection.GetTestDescription(string className, string testName)
        {
            // Throws rather than returning null when the class or test is not supported for this
            // model, emulation and interface type.
            return this.Helper_GetTest(className, testName).Description;
        }

        /// <summary>
        /// Gives a byte array that constitutes an executable printer test.
        /// </summary>
        /// <param name="className">Name of the printer test class of the printer test that is to be printed.</param>
        /// <param name="testName">Name of the printer test in the printer test class that is to be printed.</param>
        /// <returns>
        /// The executable printer test in byte array format specified by the emulation set in this collection.
        /// </returns>
        byte[] ITestPrintCollection.GetTestCommand(string className, string testName)
        {
            // Only the emulation is passed to the test; model and interface type have already been
            // applied by the lookup. A name that matches no supported test leaves Helper_GetTest
            // returning null, and this call then throws.
            return this.Helper_GetTest(className, testName).GetCommand(this.emulation);
        }

        /// <summary>
        /// Main implementation of <see cref="ITestPrintCollection"/> GetClassDescription/GetTestCommand methods.
        /// </summary>
        /// <param name="className">Name of the printer test class to get.</param>
        /// <returns>The printer test class or null.</returns>
        private ITestClass Helper_GetClass(string className)
        {
            // The first supported class with a matching name wins; a later class with the same
            // name is never returned.
            foreach (ITestClass c in this.classes)
            {
                if (c.Name == className && c.IsSupported(this.model, this.emulation, this.interfaceType))
                {
                    return c;
                }
            }

            return null;
        }

        /// <summary>
        /// Main implementation of <see cref="ITestPrintCollection"/> GetTestDescription/GetTestCommand methods.
        /// </summary>
        /// <param name="className">Name of the printer test class to get the printer test for.</param>
        /// <param name="testName">Name of the printer test to get.</param>
        private ITest Helper_GetTest(string className, string testName)
        {
            // Helper_GetClass returns null when no supported class has this name, so the member
            // access on Tests throws rather than returning null; only a test in a supported class
            // can be found.
            foreach (ITest t in this.Helper_GetClass(className).Tests)
            {
                // As with classes, the first supported test with this name is returned and later
                // duplicates are ignored.
                if (t.Name == testName && t.IsSupported(this.model, this.emulation, this.interfaceType))
                {
                    return t;
                }
            }

            return null;
        }
    }
}
