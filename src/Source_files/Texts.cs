/*
 * Maps status and error keys to Portuguese message templates and fills their {0}-style
 * placeholders on request.
 */
using System.Collections.Generic;

namespace Omega.Launcher.Source_files
{
    internal class Texts
    {
        /// <summary>
        /// Keys are matched with the dictionary's default ordinal, case-sensitive comparison.
        /// </summary>
        private static readonly Dictionary<string, string> Text = new Dictionary<string, string>
        {
            { "UNKNOWNERROR", "Erro desconhecido: {0}" },
            { "MISSINGBINARY", "Arquivo executável não encontrado: {0}" },
            { "ALREADYRUNNING", "O aplicativo {0} já está em execução." },
            { "CANNOTSTART", "Não foi possível iniciar o aplicativo!" },
            { "NONETWORK", "Falha ao conectar ao servidor. Verifique sua conexão com a internet." },
            { "CONNECTING", "Conectando ao servidor..." },
            { "LISTDOWNLOAD", "Baixando lista de arquivos..." },
            { "CHECKFILE", "Verificando {0}..." },
            { "DOWNLOADSTART", "Iniciando download..." },
            { "DOWNLOADFILE", "Baixando {0}: {1} / {2}" },
            { "COMPLETEPROGRESS", "Progresso total: {0}%" },
            { "CURRENTPROGRESS", "Progresso atual: {0}% ({1} KB/s)" },
            { "CHECKCOMPLETE", "Verificação de arquivos concluída." },
            { "DOWNLOADCOMPLETE", "Download concluído." },
            { "DOWNLOADSPEED", "{0} KB/s" }
        };

        /// <summary>
        /// Returns the template run through string.Format with the given arguments; an unknown key
        /// returns a fallback text naming the key instead of throwing. A template with more
        /// placeholders than arguments, such as DOWNLOADFILE given only two values, makes
        /// string.Format throw FormatException.
        /// </summary>
        public static string GetText(string key, params object[] arguments)
        {
            if (Text.TryGetValue(key, out string template))
            {
                return string.Format(template, arguments);
            }
            return "Texto não encontrado para a chave: " + key;
        }
    }
}
