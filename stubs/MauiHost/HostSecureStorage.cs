// Stand-in: the phone's secure storage (keystore-backed). Values are kept AES-encrypted in a file
// in AppData, with a key file beside it that only the current user may read.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace LanvoBex.MauiHost;

sealed class HostSecureStorage : ISecureStorage
{
    readonly string _file;
    readonly byte[] _key;
    readonly Dictionary<string, string> _values;

    public HostSecureStorage(string file)
    {
        _file = file;
        var keyFile = file + ".key";
        if (!File.Exists(keyFile))
        {
            File.WriteAllBytes(keyFile, RandomNumberGenerator.GetBytes(32));
            if (!OperatingSystem.IsWindows())
                File.SetUnixFileMode(keyFile, UnixFileMode.UserRead | UnixFileMode.UserWrite);
        }
        _key = File.ReadAllBytes(keyFile);
        _values = File.Exists(file)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file))
            : new Dictionary<string, string>();
    }

    public Task<string> GetAsync(string key)
    {
        lock (_values)
        {
            if (!_values.TryGetValue(key, out var cipher))
                return Task.FromResult<string>(null);

            var data = Convert.FromBase64String(cipher);
            using var aes = Aes.Create();
            aes.Key = _key;
            var plain = aes.DecryptCbc(data.AsSpan(16), data.AsSpan(0, 16));
            return Task.FromResult(Encoding.UTF8.GetString(plain));
        }
    }

    /// <summary>
    /// A blank or whitespace key is accepted and stored here, and GetAsync looks one up the same
    /// way; MAUI's SecureStorage throws ArgumentNullException for a null or whitespace key in both
    /// calls.
    /// </summary>
    public Task SetAsync(string key, string value)
    {
        ArgumentNullException.ThrowIfNull(value);
        lock (_values)
        {
            using var aes = Aes.Create();
            aes.Key = _key;
            var iv = RandomNumberGenerator.GetBytes(16);
            var cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(value), iv);
            _values[key] = Convert.ToBase64String(iv.Concat(cipher).ToArray());
            Save();
        }
        return Task.CompletedTask;
    }

    public bool Remove(string key)
    {
        lock (_values)
        {
            var removed = _values.Remove(key);
            Save();
            return removed;
        }
    }

    public void RemoveAll()
    {
        lock (_values)
        {
            _values.Clear();
            Save();
        }
    }

    void Save()
    {
        File.WriteAllText(_file + ".tmp", JsonSerializer.Serialize(_values));
        File.Move(_file + ".tmp", _file, true);
    }
}
