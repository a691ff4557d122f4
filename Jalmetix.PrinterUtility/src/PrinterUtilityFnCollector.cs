/*
 * Loads plugin DLLs from a directory and builds an initialized, rank-ordered array of every public
 * concrete class that implements IPrinterUtilityFn. Both explicit interface methods run the same
 * scan. The second first removes files whose bare file name appears in an exclusion list. Each
 * instance is created, handed the shared printer connection, and collected. The list is then
 * sorted by ascending DisplayOrderRank.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility
{
    class PrinterUtilityFnCollector : IPrinterUtilityFnCollector
    {
        IPrinterUtilityFn[] IPrinterUtilityFnCollector.GetPrinterUtilityFns(string searchDir, IPrinterConnection printerConnection)
        {
            string[] fileNames;
            
            try
            {
                fileNames = Directory.GetFiles(searchDir, "*.dll");
            }
            catch
            {
                // A missing or unreadable directory, or an invalid path, reaches the caller as an
                // empty array rather than as an exception.
                return new IPrinterUtilityFn[0];
            }

            List<IPrinterUtilityFn> printerUtilityFns = new List<IPrinterUtilityFn>();


            foreach (string fileName in fileNames)
            {
                try {
                    // Load assembly
                    Assembly asm = Assembly.LoadFrom(fileName);

                    // Loop Classes
                    foreach (Type type in asm.GetTypes())
                    {
                        // Only public top-level and public nested concrete classes pass this
                        // check; abstract and non-public nested classes are skipped.
                        if (type.IsClass && !type.IsAbstract && (type.IsPublic || type.IsNestedPublic))
                        {
                            // Get Interfaces of class. If IPrinterUtilityFn included,create and return
                            List<Type> interfaces = new List<Type>(type.GetInterfaces());

                            // GetInterfaces also returns interfaces inherited through base
                            // classes, so indirect implementations match too.
                            if (interfaces.Contains(typeof(IPrinterUtilityFn)))
                            {
                                // This needs a public parameterless constructor. If creation
                                // fails, the catch abandons the rest of this DLL's types, while
                                // instances already added from it stay in the list.
                                IPrinterUtilityFn printerUtilityFn = (IPrinterUtilityFn)Activator.CreateInstance(type);
                                // Initialize runs before Add, so an instance whose Initialize
                                // throws is never collected.
                                printerUtilityFn.Initialize(printerConnection);
                                printerUtilityFns.Add(printerUtilityFn);
                            }
                        }
                    }                 
                }
                catch
                {
                    //ignore and look for next DLL
                }
            }
            // List.Sort is not stable, so functions with equal ranks may come back in any relative
            // order.
            printerUtilityFns.Sort((x, y) => x.DisplayOrderRank.CompareTo(y.DisplayOrderRank));
            return printerUtilityFns.ToArray();
        }
        IPrinterUtilityFn[] IPrinterUtilityFnCollector.GetPrinterUtilityFns(string searchDir, IPrinterConnection printerConnection, string[] exclusionFiles)
        {
            string[] fileNames;

            try
            {
                fileNames = Directory.GetFiles(searchDir, "*.dll");
            }
            catch
            {
                return new IPrinterUtilityFn[0];
            }

            List<string> list = new List<string>(fileNames);
            List<string> removeList = new List<string>();

            // Matching compares only the file name, ordinally and case-sensitively. For example,
            // "Foo.dll" removes "C:\plugins\Foo.dll" but not "foo.dll". A null exclusion array
            // throws here, outside any catch.
            foreach (string exclusionFile in exclusionFiles) {
                foreach (string item in list) {
                    // Matches go into removeList because removing from list while enumerating it
                    // would throw.
                    if (Path.GetFileName(item) == exclusionFile) removeList.Add(item);
                }
            }

            foreach (string removeItem in removeList) {
                // A repeated exclusion name adds the same path twice, and the second Remove simply
                // finds nothing.
                list.Remove(removeItem);
            }
            fileNames = list.ToArray();

            List<IPrinterUtilityFn> printerUtilityFns = new List<IPrinterUtilityFn>();

            foreach (string fileName in fileNames)
            {
                try
                {
                    // Load assembly
                    Assembly asm = Assembly.LoadFrom(fileName);

                    // Loop Classes
                    foreach (Type type in asm.GetTypes())
                    {
                        // This uses the same filter and per-DLL failure handling as the overload
                        // without exclusions.
                        if (type.IsClass && !type.IsAbstract && (type.IsPublic || type.IsNestedPublic))
                        {
                            // Get Interfaces of class. If IPrinterUtilityFn included,create and return
                            List<Type> interfaces = new List<Type>(type.GetInterfaces());

                            if (interfaces.Contains(typeof(IPrinterUtilityFn)))
                            {
                                IPrinterUtilityFn printerUtilityFn = (IPrinterUtilityFn)Activator.CreateInstance(type);
                                printerUtilityFn.Initialize(printerConnection);
                                printerUtilityFns.Add(printerUtilityFn);
                            }
                        }
                    }
                }
                catch
                {
                    //ignore and look for next DLL
                }
            }
            // This uses the same ascending DisplayOrderRank ordering as the other overload.
            printerUtilityFns.Sort((x, y) => x.DisplayOrderRank.CompareTo(y.DisplayOrderRank));
            return printerUtilityFns.ToArray();
        }
    }
}
