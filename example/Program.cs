// Does the workflow host's part. Usage: Example URL RECORD..., each RECORD First,Last,Email.
using System;
using Generated.DEMO_ArrayBuilderLibrary;
using MyServiceDynamicService;

/// <summary>
/// Builds records from the command-line arguments through the data handler and prints each one and
/// the total. When the handler cannot convert a string, it sends the records to the service at the
/// URL given as the first argument.
/// </summary>
class Program {
    static void Main(string[] args) {
        var handler = new ArrayBuilderTypeDataHandler();
        // The test expects the handler's array form to start empty, so the printed count is then
        // args.Length - 1.
        var records = (ArrayBuilderType[])handler.CreateNew(true);
        // Starts at 1 because args[0] is the service URL, not a record.
        for (int i = 1; i < args.Length; i++) {
            string[] parts = args[i].Split(',');
            var record = (ArrayBuilderType)handler.CreateNew(false);
            record.FName = parts[0];
            // Missing fields become null: "Ann" gives a null LName and Email, and "Ann,Lee" gives
            // only a null Email. Any fields after the third are ignored.
            record.LName = parts.Length > 1 ? parts[1] : null;
            record.Email = parts.Length > 2 ? parts[2] : null;
            // Grows the array by one for each record, copying the whole array every time.
            Array.Resize(ref records, records.Length + 1);
            records[records.Length - 1] = record;
            Console.WriteLine(record);
        }
        Console.WriteLine(records.Length + " records");
        if (!handler.CanConvert(typeof(string))) {
            // The seventh argument carries the records' ToString texts, one per line. The current
            // user name fills both user arguments, and a new Guid identifies the report.
            new MyService { Url = args[0] }.Execute(Guid.NewGuid().ToString(), "Example", "Example", "ArrayBuilderTypeDataHandler",
                "ArrayBuilderTypeDataHandler cannot convert System.String", "", string.Join<ArrayBuilderType>(Environment.NewLine, records),
                Environment.UserName, Environment.UserName, DateTime.Now);
        }
    }
}
