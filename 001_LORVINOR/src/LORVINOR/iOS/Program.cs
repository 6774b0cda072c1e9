using ObjCRuntime;
using UIKit;

namespace LORVINOR.iOS
{
    public class Program
    {
        // This is the main entry point of the application.
        static void Main(string[] args)
        {
            // The cast assumes the unhandled object is always an Exception; any other type would
            // throw inside the handler.
            AppDomain.CurrentDomain.UnhandledException += (_, unhandledArgs) =>
            {
                Console.WriteLine($"From is Terminating {unhandledArgs.IsTerminating}");
                var exceptionObject = (Exception)unhandledArgs.ExceptionObject;
                Console.WriteLine($"AppDomain.CurrentDomain.UnhandledException: {exceptionObject.Message}");
                Console.WriteLine($"AppDomain.CurrentDomain.UnhandledException: {exceptionObject.StackTrace}");
            };
            Runtime.MarshalManagedException += (_, managedArgs) =>
            {
                Console.WriteLine($"From EngineCache");
                Console.WriteLine($"MarshalManagedException {managedArgs.Exception.Source}");
                Console.WriteLine($"MarshalManagedException {managedArgs.Exception.Message}");
                Console.WriteLine($"MarshalManagedException {managedArgs.Exception.StackTrace}");
                // UnwindNativeCode lets a managed exception pass back through the native frames
                // instead of becoming an Objective-C exception.
                managedArgs.ExceptionMode = MarshalManagedExceptionMode.UnwindNativeCode;
            };

            // if you want to use a different Application Delegate class from "AppDelegate"
            // you can specify it here.
            UIApplication.Main(args, null, typeof(AppDelegate));
        }
    }
}
