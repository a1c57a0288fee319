// Stand-in for the framework: the virtual file system's file sets, served by embedded file providers.
using System.Collections.Generic;
using Microsoft.Extensions.FileProviders;

namespace Volo.Abp.VirtualFileSystem;

public class AbpVirtualFileSystemOptions
{
    public VirtualFileSetList FileSets { get; } = new();
}

public class VirtualFileSetList : List<IFileProvider>
{
    /// <summary>
    /// Serves the embedded files of T's assembly at paths built from their resource names, so the
    /// resource "A.B.c.json" is found at "/A/B/c.json".
    /// </summary>
    public void AddEmbedded<T>()
    {
        Add(new EmbeddedFileProvider(typeof(T).Assembly, string.Empty));
    }
}
