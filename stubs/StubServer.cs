// Stands in for the web services behind the YouTube and Facebook client libraries: the folder named
// by STUB_SERVER_DIR holds the accounts (accounts.txt) and receives each account's uploads.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;

internal class StubServer
{
    private static string Dir { get { return Environment.GetEnvironmentVariable("STUB_SERVER_DIR"); } }

    /// <summary>
    /// The first line of accounts.txt that matches, split into its tab-separated fields: account,
    /// email, password, facebook token, display name. Null when none matches.
    /// </summary>
    public static string[] FindAccount(Func<string[], bool> match)
    {
        return File.ReadAllLines(Path.Combine(Dir, "accounts.txt")).Select(l => l.Split('\t')).FirstOrDefault(match);
    }

    private readonly AsyncOperation operation = AsyncOperationManager.CreateOperation(null);
    private volatile bool cancelRequested;

    /// <summary>
    /// Starts the upload of source (a file path or a byte array) into "account/fileName" with the
    /// fields written beside it in "fileName.txt". Progress (percent, total bytes) is reported per
    /// new percent and completion (error, cancelled) at the end, both on the caller's synchronization context.
    /// </summary>
    public StubServer(string account, string fileName, object source, int chunkSize, IDictionary<string, object> fields,
        Action<int, long> progress, Action<Exception, bool> completed)
    {
        string dir = Dir;
        // The copy starts from the caller's queue, so a cancel that the caller posts right after
        // this call is queued before the completion can be.
        operation.Post(start => ThreadPool.QueueUserWorkItem(work =>
        {
            Exception error = null;
            string path = null;
            try
            {
                if (FindAccount(f => f[0] == account) == null)
                    throw new InvalidOperationException("Unknown account: " + account);
                Directory.CreateDirectory(Path.Combine(dir, account));
                path = Path.Combine(dir, account, fileName);
                using (Stream from = source is string ? File.OpenRead((string)source) : (Stream)new MemoryStream((byte[])source))
                using (Stream to = File.Create(path))
                {
                    long total = from.Length;
                    byte[] chunk = new byte[chunkSize];
                    int read, reported = -1;
                    while (!cancelRequested && (read = from.Read(chunk, 0, chunk.Length)) > 0)
                    {
                        to.Write(chunk, 0, read);
                        // Only a new percent is posted, so a fast copy leaves the caller's queue room to paint.
                        int current = (int)(to.Length * 100 / total);
                        if (current != reported)
                            operation.Post(percent => progress((int)percent, total), reported = current);
                    }
                }
                File.WriteAllLines(path + ".txt", fields.Select(f => f.Key + ": " + f.Value));
            }
            catch (Exception e)
            {
                error = e;
            }
            // The flag is read here, on the caller's context, so a cancel made before this runs wins.
            operation.PostOperationCompleted(done =>
            {
                if (cancelRequested && path != null)
                {
                    File.Delete(path);
                    File.Delete(path + ".txt");
                }
                completed(cancelRequested ? null : error, cancelRequested);
            }, null);
        }), null);
    }

    public void Cancel()
    {
        cancelRequested = true;
    }
}
