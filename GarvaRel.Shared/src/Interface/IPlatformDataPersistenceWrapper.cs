/*
 * Writes a whole key-to-value dictionary to host storage at once; removes entries one key at a
 * time.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace GarvaRel.Shared.Interface
{
    public interface IPlatformDataPersistenceWrapper
    {
        void StoreDataInPersistentStorage(Dictionary<string, object> settings);
        void RemoveDataFromPersistentStorage(string key);
    }
}
