/*
 * Parses one patch-list line and stores it according to how many fields it has. One field sets the
 * form's client version, two set the update version and the client download URL, and three add a
 * file entry to Globals.Files. Any other count, or a value that fails to parse, shows an error for
 * that line and returns without storing it, so the caller moves on to the next line.
 */
using System;
using Omega.Launcher.Properties;
using System.Windows.Forms;

namespace Omega.Launcher.Source_files
{
    internal class ListProcessor
    {
        public static void AddFile(string file)
        {
            try
            {
                // The line is split on single spaces, so a doubled space yields an empty field and
                // raises the count; e.g. "a  b c" gives four fields and is rejected.
                var entry = file.Split(' ');

                if (entry.Length == 1)
                {
                    // Apenas versão do cliente (exemplo: "8.0")
                    string clientVer = entry[0];
                    Globals.pForm.clientVer = clientVer;
                    Console.WriteLine("Versão do Cliente: " + clientVer);
                }
                else if (entry.Length == 2)
                {
                    // Linha contendo: versão do servidor e URL de download do launcher (exemplo: "1 8.0/welsalia.zip")
                    int updateVersion;
                    // An integer is tried first; a decimal version is floored, so "8.7" becomes 8.
                    if (!int.TryParse(entry[0], out updateVersion))
                    {
                        if (float.TryParse(entry[0], out float floatVer))
                        {
                            updateVersion = (int)Math.Floor(floatVer);
                        }
                        else
                        {
                            throw new ArgumentException("Número de versão inválido: " + entry[0]);
                        }
                    }
                    Globals.pForm.updateVer = updateVersion;
                    Globals.ClientDownloadUrl = entry[1];
                    Console.WriteLine($"Versão do servidor: {updateVersion}, URL: {Globals.ClientDownloadUrl}");
                }
                else if (entry.Length == 3)
                {
                    // Linha de arquivo contendo: nome, hash e tamanho
                    string fileName = entry[0];
                    string fileHash = entry[1].ToLower();

                    // Parse size as double (exact up to 2^53 bytes) and convert to long
                    if (!double.TryParse(entry[2], out double fileSizeDouble))
                    {
                        throw new ArgumentException("Tamanho inválido na linha: " + file);
                    }
                    // Fractional sizes are floored, e.g. "1024.9" becomes 1024.
                    long fileSize = (long)Math.Floor(fileSizeDouble); // Converte double para long

                    Console.WriteLine($"Adicionando arquivo: {fileName}, Hash: {fileHash}, Tamanho: {fileSize}");
                    Globals.File newEntry = new Globals.File
                    {
                        Name = fileName,
                        Hash = fileHash,
                        Size = fileSize
                    };
                    // Entries are only appended; nothing here removes existing ones or checks for
                    // a repeated name.
                    Globals.Files.Add(newEntry);
                }
                else
                {
                    throw new ArgumentException("Formato inválido da linha: " + file);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao processar linha: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
