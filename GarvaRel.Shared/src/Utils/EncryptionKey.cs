/*
 * Supplies the AES key: it loads the stored key file if one exists, and otherwise generates a
 * random key, saves it and uses it.
 */
namespace GarvaRel.Shared.Utils
{
    public class EncryptionKey
    {
        private readonly byte[] key;

        public byte[] Key => key;

        public EncryptionKey()
        {
            var keyLoader = new KeyLoader();
            // The first construction creates the file, and every later one reads the same bytes
            // back.
            if (keyLoader.KeyExists)
            {
                key = keyLoader.Load();
            }
            else
            {
                var keyGenerator = new KeyGenerator();
                var generatedKey = keyGenerator.Generate();
                keyLoader.Save(generatedKey);
                key = generatedKey;
            }
        }
    }
}
