using System;
using System.IO;
using Omega.Launcher.Forms;

namespace Omega.Launcher.Source_files
{
    public class clsConfigEditor
    {
        public static void ccjangesite(string novoSite)
        {
            // Caminho do arquivo, relativo ao diretório do executável
            string appPath = AppDomain.CurrentDomain.BaseDirectory;
            // The path is resolved from the executable's folder, not the working directory.
            string configPath = Path.Combine(appPath, "conf/config.ini");

            // A missing file is only logged; nothing is thrown or written.
            if (!File.Exists(configPath))
            {
                Console.WriteLine("Arquivo config.ini não encontrado.");
                return;
            }

            // Every literal occurrence of connectIp plus "/" is replaced, slash included, so
            // novoSite must carry its own trailing slash. With no match, the file is rewritten
            // with identical text.
            try
            {
                // Lê todo o conteúdo do arquivo como uma única string
                string conteudoOriginal = File.ReadAllText(configPath);

                // Cria o que deve ser buscado: "203.0.113.10/"
                string stringParaBuscar = Splash.connectIp + "/";

                // Realiza a substituição
                string conteudoModificado = conteudoOriginal.Replace(stringParaBuscar, novoSite);

                // Escreve o conteúdo modificado de volta no arquivo
                File.WriteAllText(configPath, conteudoModificado);
                
                Console.WriteLine("Substituição concluída com sucesso!");
            }
            catch (Exception ex)
            {
                Console.WriteLine("Erro ao alterar o arquivo: " + ex.Message);
            }
        }
    }
}
