/*
 * Holds every launcher interface text in ten languages and returns the one for the language
 * currently chosen. The static constructor runs Load, which calls S once per key; S rejects any
 * entry whose text count differs from Codes and stores the array in the texts dictionary. A single
 * static index, starting at English, is the shared state: Set moves it after Find matches a code,
 * FromCulture only suggests a code from the system cultures, and Code, Name, Chinese, Culture,
 * GetText and Upper all read it. GetText picks the text at that index, falls back to English or to
 * the key itself, then formats any arguments.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ObrelioEmuLauncher
{
    // The launcher's own interface texts, in 10 languages (English, Russian,
    // Ukrainian, German, French, Spanish, Polish, Portuguese, Turkish, Chinese).
    // The strings themselves are a translation table; this class only reads it
    // and picks the language.
    //
    // Every entry has to have exactly 10 texts, in the same order as Codes.
    // Format placeholders ({0}, {1} ...) are kept in every language.
    internal static class Strings
    {
        /// <summary>
        /// Codes fixes the order for everything else: position i in Codes, Names and Cultures, and
        /// text i of every entry, all mean the same language. A language can only be added or moved
        /// by changing all of these together. Find and Set match only these lowercase words, and
        /// Code returns them, so they are the only codes this class accepts or reports.
        /// </summary>
        public static readonly string[] Codes = { "english", "russian", "ukrainian", "german",
            "french", "spanish", "polish", "portuguese", "turkish", "chinese" };
        /// <summary>
        /// Each name is written in its own language and script, so the list reads the same whatever
        /// language is chosen. Name returns the one at the current index. The array has ten entries
        /// to line up with Codes; a shorter array would make Name throw IndexOutOfRangeException
        /// for the last languages.
        /// </summary>
        public static readonly string[] Names = { "English", "Русский", "Українська", "Deutsch",
            "Français", "Español", "Polski", "Português", "Türkçe", "中文" };
        // .NET cultures for Codes; a country code inside a language is removed
        // so that it is still recognized (pt-BR is the same Portuguese)
        private static readonly string[] Cultures = { "en", "ru", "uk", "de", "fr",
            "es", "pl", "pt", "tr", "zh" };

        /// <summary>
        /// Maps each key to its ten texts. It uses the default string comparer, so lookups are
        /// ordinal and case-sensitive: "btn.Play" would miss and come back from GetText as the key
        /// itself. Only S writes to it, and S is called only from Load during static construction,
        /// so after that the dictionary is only read.
        /// </summary>
        private static readonly Dictionary<string, string[]> texts
            = new Dictionary<string, string[]>();

        /// <summary>
        /// Runs once, before the first use of any member, so texts are always filled before GetText
        /// reads them. Field initializers run before this body, so Codes already exists when S
        /// compares counts against it. If S throws here, the runtime wraps the error in
        /// TypeInitializationException, and every later use of Strings fails the same way, so one
        /// miscounted entry makes the whole class unusable rather than showing texts in the wrong
        /// language.
        /// </summary>
        static Strings()
        {
            Load();
        }

        /// <summary>
        /// Registers one key with its texts in Codes order. The check compares against
        /// Codes.Length, so adding an eleventh code without an eleventh text in every entry fails
        /// at the first entry instead of silently shifting languages. For example, an entry given
        /// nine texts throws with a message ending in "has 9 languages".
        /// </summary>
        private static void S(string key, params string[] text)
        {
            // Only the count is checked: a null text, or a text placed at the wrong position,
            // passes. A null is later replaced by the English text in GetText; a text at the wrong
            // position is simply shown for the wrong language.
            if (text.Length != Codes.Length)
                throw new InvalidOperationException("Strings.cs: " + key + " has " + text.Length + " languages");
            // Indexer assignment rather than Add, so a key registered twice does not throw; the
            // later call replaces the earlier texts.
            texts[key] = text;
        }

        // current language
        private static int index = 0;

        /// <summary>
        /// Code and Name read the same index, so they always describe the same language; with no
        /// Set call both give the first entry, English.
        /// </summary>
        public static string Code { get { return Codes[index]; } }
        public static string Name { get { return Names[index]; } }
        /// <summary>
        /// True only for the last position in Codes, which is "chinese". The test depends on that
        /// order, so adding a language after it would make this property report the new language
        /// instead.
        /// </summary>
        public static bool Chinese { get { return index == Codes.Length - 1; } }

        /// <summary>
        /// Builds the .NET culture for the current language from the two-letter names in Cultures;
        /// for example, index 5 gives "es", the neutral Spanish culture without a region.
        /// </summary>
        public static CultureInfo Culture
        {
            get
            {
                // GetCultureInfo returns a cached, read-only instance, so reading this property
                // often does not build a new object each time. If the name is unknown on the
                // machine, the catch falls back to InvariantCulture, so Upper still works, only
                // with culture-neutral casing.
                try { return CultureInfo.GetCultureInfo(Cultures[index]); }
                catch { return CultureInfo.InvariantCulture; }
            }
        }

        // index of a code; -1 when there is no such language
        public static int Find(string code)
        {
            // Null and "" are answered before Trim, which would throw a NullReferenceException on
            // null.
            if (String.IsNullOrEmpty(code)) return -1;
            // Trimming lets " german " match. A string of only spaces trims to "", matches nothing
            // and gives -1.
            code = code.Trim();
            // Linear scan over the ten codes with OrdinalIgnoreCase, so "GERMAN" and "German" both
            // give 3. Only the full word matches; the culture name "de" is not accepted here.
            for (int i = 0; i < Codes.Length; i++)
                if (Codes[i].Equals(code, StringComparison.OrdinalIgnoreCase)) return i;
            // -1 is never a valid index; Set relies on it to recognise that nothing matched.
            return -1;
        }

        /// <summary>
        /// Changes the language for every later GetText, Code, Name, Culture and Upper call. Texts
        /// already fetched keep the old language, because GetText returns plain strings and not
        /// references to the table.
        /// </summary>
        public static bool Set(string code)
        {
            int i = Find(code);
            // On an unknown code the current language stays as it was, and false lets the caller
            // report the bad value.
            if (i < 0) return false;
            index = i;
            return true;
        }

        // language of the system (interface culture first); null for English or an unknown one
        public static string FromCulture()
        {
            // The interface culture is tried before the formatting culture. For example, Windows
            // shown in English with German number formats gives "german": the English UI culture
            // is skipped, and then the regional one matches.
            foreach (CultureInfo ci in new CultureInfo[] {
                CultureInfo.CurrentUICulture, CultureInfo.CurrentCulture })
            {
                // TwoLetterISOLanguageName drops the region, so pt-BR and pt-PT both give "pt",
                // index 7, "portuguese", and zh-CN and zh-TW both give "zh", "chinese".
                // Array.IndexOf uses ordinal equality, so the lowercase names in Cultures match
                // the lowercase names .NET returns.
                int i = Array.IndexOf(Cultures, ci.TwoLetterISOLanguageName);
                // i > 0 skips both "not found" (-1) and English (0). An English system falls
                // through to the next culture and finally to null, which leaves the default
                // English in place.
                if (i > 0) return Codes[i];
            }
            // null means no change is suggested; "english" is never returned, even on an English
            // system.
            return null;
        }

        /// <summary>
        /// Looks up key in the current language and, when arguments are given, fills its
        /// placeholders; the same key gives a different text after each Set.
        /// </summary>
        public static string GetText(string key, params object[] args)
        {
            string[] all;
            // An unknown key yields the key itself, so a typo shows on screen as, for example,
            // "btn.plya" instead of throwing. A null text for the current language falls back to
            // the English one at position 0; that fallback is itself null only if the English text
            // is null.
            string text = texts.TryGetValue(key, out all) ? (all[index] ?? all[0]) : key;
            // Without arguments the text is returned unformatted, so placeholders stay visible as
            // {0}. With arguments, a literal brace in a text would have to be doubled as {{ or }},
            // because String.Format reads a single brace as the start or end of a placeholder.
            if (args == null || args.Length == 0) return text;
            // String.Format here uses the thread's current culture for numbers, not Culture. It
            // throws FormatException when the text names a placeholder beyond the arguments given:
            // GetText("download.damaged", 3, "1.2") fails because {2} has no value. Extra
            // arguments are ignored, and an unknown key with arguments comes back unchanged,
            // because keys contain no braces.
            return String.Format(text, args);
        }

        // uppercase in the rules of the chosen language
        public static string Upper(string text)
        {
            // Uppercases with the rules of the chosen language. With Turkish chosen, "i" becomes
            // the dotted capital "İ", where invariant rules give a plain "I". A null text throws
            // NullReferenceException here.
            return text.ToUpper(Culture);
        }

        /// <summary>
        /// Registers every key once, in groups marked by the dashed comments. Each call lists
        /// English first and Chinese last, the order of Codes. The order of calls matters only if a
        /// key were repeated, since the later call would win.
        /// </summary>
        private static void Load()
        {
            // -------------------------------------------------------- the engine's world
            S("err.files", "Could not work with the game files: {0}",
              "Не удалось работать с файлами игры: {0}",
              "Не вдалося працювати з файлами гри: {0}",
              "Die Spieldateien konnten nicht bearbeitet werden: {0}",
              "Impossible d’accéder aux fichiers du jeu : {0}",
              "No se pudo trabajar con los archivos del juego: {0}",
              "Nie udało się obsłużyć plików gry: {0}",
              "Não foi possível trabalhar com os arquivos do jogo: {0}",
              "Oyun dosyalarıyla çalışılamadı: {0}",
              "无法处理游戏文件：{0}");
            // No placeholders. The inner quotes are escaped as \" so each text shows the folder
            // name game in straight quotes; French uses « » instead, and those need no escaping.
            S("ask.folder", "The Obrelio folder (the one with the \"game\" folder in it)",
              "Папка Obrelio (в ней есть папка \"game\")",
              "Папка Obrelio (у ній є папка \"game\")",
              "Der Obrelio-Ordner (mit dem Ordner \"game\" darin)",
              "Le dossier Obrelio (celui qui contient le dossier « game »)",
              "La carpeta de Obrelio (la que contiene la carpeta \"game\")",
              "Folder Obrelio (ten z folderem \"game\")",
              "A pasta do Obrelio (a que contém a pasta \"game\")",
              "Obrelio klasörü (içinde \"game\" klasörü olan)",
              "Obrelio 文件夹（其中包含 \"game\" 文件夹）");
            // One argument after a capitalised prefix. French puts a space before the colon, and
            // Chinese uses the full-width colon (：) with no space after it, the two punctuation
            // patterns that recur throughout the table.
            S("error", "ERROR: {0}",
              "ОШИБКА: {0}",
              "ПОМИЛКА: {0}",
              "FEHLER: {0}",
              "ERREUR : {0}",
              "ERROR: {0}",
              "BŁĄD: {0}",
              "ERRO: {0}",
              "HATA: {0}",
              "错误：{0}");
            // Three arguments in one fixed order: {0} stands before a colon as a label, and {1}
            // and {2} are shown as done / total with a gigabyte unit. Russian and Ukrainian write
            // ГБ and French writes Go, so the unit comes from the text and a value passed in
            // should not carry its own.
            S("progress.line", "{0}: {1} / {2} GB",
              "{0}: {1} / {2} ГБ",
              "{0}: {1} / {2} ГБ",
              "{0}: {1} / {2} GB",
              "{0} : {1} / {2} Go",
              "{0}: {1} / {2} GB",
              "{0}: {1} / {2} GB",
              "{0}: {1} / {2} GB",
              "{0}: {1} / {2} GB",
              "{0}：{1} / {2} GB");
            // One argument after the word for server. The French text again has a space before the
            // colon, and the Chinese one uses a full-width colon.
            S("server.line", "Server: {0}",
              "Сервер: {0}",
              "Сервер: {0}",
              "Server: {0}",
              "Serveur : {0}",
              "Servidor: {0}",
              "Serwer: {0}",
              "Servidor: {0}",
              "Sunucu: {0}",
              "服务器：{0}");
            // No placeholders. The option name -NoStart stays untranslated in all ten texts, so
            // the message names it in the same spelling in every language.
            S("nostart.done", "Files are ready. The game was not started (-NoStart).",
              "Файлы готовы. Игра не запущена (-NoStart).",
              "Файли готові. Гру не запущено (-NoStart).",
              "Dateien sind bereit. Das Spiel wurde nicht gestartet (-NoStart).",
              "Les fichiers sont prêts. Le jeu n’a pas été lancé (-NoStart).",
              "Los archivos están listos. El juego no se ha iniciado (-NoStart).",
              "Pliki są gotowe. Gra nie została uruchomiona (-NoStart).",
              "Os arquivos estão prontos. O jogo não foi iniciado (-NoStart).",
              "Dosyalar hazır. Oyun başlatılmadı (-NoStart).",
              "文件已就绪。未启动游戏（-NoStart）。");
            // -------------------------------------------------------- messages to the player
            S("err.noWrite", "No permission to write to the game folder: {0}",
              "Нет разрешения на запись в папку игры: {0}", "Немає дозволу на запис у папку гри: {0}",
              "Keine Schreibberechtigung für den Spielordner: {0}",
              "Pas d’autorisation d’écriture dans le dossier du jeu : {0}",
              "Sin permiso de escritura en la carpeta del juego: {0}",
              "Brak uprawnień do zapisu w folderze gry: {0}",
              "Sem permissão para gravar na pasta do jogo: {0}",
              "Oyun klasörüne yazma izni yok: {0}",
              "没有写入游戏文件夹的权限：{0}");
            // No placeholders. The file name launcher.json is kept literally in every translation,
            // so it can be searched for exactly as written.
            S("err.noSettings", "The launcher was built without its settings (launcher.json).",
              "Лаунчер собран без настроек (launcher.json).",
              "Лаунчер зібрано без налаштувань (launcher.json).",
              "Der Launcher wurde ohne Einstellungen gebaut (launcher.json).",
              "Le lanceur a été compilé sans ses paramètres (launcher.json).",
              "El lanzador se compiló sin su configuración (launcher.json).",
              "Launcher zbudowano bez ustawień (launcher.json).",
              "O launcher foi compilado sem as configurações (launcher.json).",
              "Başlatıcı ayarları olmadan derlenmiş (launcher.json).",
              "启动器构建时缺少设置（launcher.json）。");
            // No placeholders, so GetText returns it without calling String.Format.
            S("err.noRunFile", "The launcher settings do not say which file to start.",
              "В настройках лаунчера не указано, какой файл запускать.",
              "У налаштуваннях лаунчера не вказано, який файл запускати.",
              "Die Launcher-Einstellungen geben nicht an, welche Datei gestartet wird.",
              "Les paramètres du lanceur n’indiquent pas quel fichier lancer.",
              "La configuración del lanzador no indica qué archivo ejecutar.",
              "Ustawienia launchera nie wskazują, który plik uruchomić.",
              "As configurações do launcher não indicam qual arquivo iniciar.",
              "Başlatıcı ayarlarında hangi dosyanın çalıştırılacağı belirtilmemiş.",
              "启动器设置中未指定要运行的文件。");
            // One argument, which the text presents as a path inside the settings. The Russian and
            // Ukrainian texts share one source line but are still two separate arguments to S.
            S("err.badSettings", "The launcher settings are damaged (path {0}).",
              "Настройки лаунчера повреждены (путь {0}).", "Налаштування лаунчера пошкоджено (шлях {0}).",
              "Die Launcher-Einstellungen sind beschädigt (Pfad {0}).",
              "Les paramètres du lanceur sont endommagés (chemin {0}).",
              "La configuración del lanzador está dañada (ruta {0}).",
              "Ustawienia launchera są uszkodzone (ścieżka {0}).",
              "As configurações do launcher estão danificadas (caminho {0}).",
              "Başlatıcı ayarları bozuk (yol {0}).",
              "启动器设置已损坏（路径 {0}）。");
            // Four source lines hold ten texts packed three to a line, with Chinese alone at the
            // end. When editing packed entries, count arguments rather than lines, since S checks
            // only the total. {0} comes first or after a preposition depending on the language.
            S("err.argValue", "{0} needs a value.", "После {0} нужно значение.", "Після {0} потрібне значення.",
              "{0} braucht einen Wert.", "{0} demande une valeur.", "{0} necesita un valor.",
              "Po {0} potrzebna jest wartość.", "{0} precisa de um valor.", "{0} bir değer gerektirir.",
              "{0} 需要一个值。");
            // No placeholders. The words on and off stay in English in every text, so the message
            // quotes the accepted values verbatim; French and Chinese differ only in the colon.
            S("err.vulkanArg", "-Vulkan: on or off.", "-Vulkan: нужно on или off.",
              "-Vulkan: потрібно on або off.", "-Vulkan: on oder off.", "-Vulkan : on ou off.",
              "-Vulkan: on u off.", "-Vulkan: on lub off.", "-Vulkan: on ou off.",
              "-Vulkan: on veya off.", "-Vulkan：需为 on 或 off。");
            // One argument for the list of choices. Turkish and Chinese rephrase so that {0} ends
            // the sentence. Find accepts only the words in Codes, so those are the values this
            // message can correctly list.
            S("err.languageArg", "-Language: one of {0}.", "-Language: одно из {0}.",
              "-Language: одне з {0}.", "-Language: einer von {0}.", "-Language : l’une de {0}.",
              "-Language: uno de {0}.", "-Language: jeden z {0}.", "-Language: um de {0}.",
              "-Language: şunlardan biri: {0}.", "-Language：取值之一 {0}。");
            // Two arguments separated by \n\n, which puts a blank line between the unknown
            // parameter and the list of parameters in every language. {0} always comes before {1}.
            S("err.unknownArg", "Unknown parameter: {0}\n\nParameters: {1}",
              "Неизвестный параметр: {0}\n\nПараметры: {1}", "Невідомий параметр: {0}\n\nПараметри: {1}",
              "Unbekannter Parameter: {0}\n\nParameter: {1}", "Paramètre inconnu : {0}\n\nParamètres : {1}",
              "Parámetro desconocido: {0}\n\nParámetros: {1}", "Nieznany parametr: {0}\n\nParametry: {1}",
              "Parâmetro desconhecido: {0}\n\nParâmetros: {1}", "Bilinmeyen parametre: {0}\n\nParametreler: {1}",
              "未知参数：{0}\n\n参数：{1}");
            // No placeholders. host:port stays untranslated, so the expected form reads the same
            // in every language, and the example address is the same literal in all ten texts.
            S("err.serverArg", "-Server: an address as host:port, for example 203.0.113.5:65000.",
              "-Server: нужен адрес вида host:port, например 203.0.113.5:65000.",
              "-Server: потрібна адреса у вигляді host:port, наприклад 203.0.113.5:65000.",
              "-Server: eine Adresse als host:port, zum Beispiel 203.0.113.5:65000.",
              "-Server : une adresse host:port, par exemple 203.0.113.5:65000.",
              "-Server: una dirección host:port, por ejemplo 203.0.113.5:65000.",
              "-Server: adres w postaci host:port, np. 203.0.113.5:65000.",
              "-Server: um endereço host:port, por exemplo 203.0.113.5:65000.",
              "-Server: host:port biçiminde bir adres, örneğin 203.0.113.5:65000.",
              "-Server：地址格式为 host:port，例如 203.0.113.5:65000。");
            // One argument placed right after DXVK in every language. The size and the word for
            // once are fixed text, and the trailing … is a single ellipsis character, not three
            // dots.
            S("dxvk.downloading", "Downloading DXVK {0} from GitHub (~18 MB, once)…",
              "Загружаю DXVK {0} с GitHub (~18 МБ, один раз)…",
              "Завантажую DXVK {0} з GitHub (~18 МБ, один раз)…",
              "Lade DXVK {0} von GitHub herunter (~18 MB, einmalig)…",
              "Téléchargement de DXVK {0} depuis GitHub (~18 Mo, une seule fois)…",
              "Descargando DXVK {0} de GitHub (~18 MB, una sola vez)…",
              "Pobieram DXVK {0} z GitHub (~18 MB, jednorazowo)…",
              "Baixando o DXVK {0} do GitHub (~18 MB, uma vez)…",
              "DXVK {0} GitHub'dan indiriliyor (~18 MB, bir kez)…",
              "正在从 GitHub 下载 DXVK {0}（约 18 MB，仅一次）…");
            // One argument placed last after a colon in every language, so whatever text is passed
            // ends the sentence.
            S("dxvk.downloadFailed", "Could not download DXVK: {0}",
              "Не удалось загрузить DXVK: {0}", "Не вдалося завантажити DXVK: {0}",
              "DXVK konnte nicht heruntergeladen werden: {0}", "Impossible de télécharger DXVK : {0}",
              "No se pudo descargar DXVK: {0}", "Nie udało się pobrać DXVK: {0}",
              "Não foi possível baixar o DXVK: {0}", "DXVK indirilemedi: {0}", "无法下载 DXVK：{0}");
            // No placeholders. The one sentence states both that the archive did not match and
            // that it was not used.
            S("dxvk.badArchive", "The downloaded DXVK archive is not the expected one; it was not used.",
              "Загруженный архив DXVK не совпал с ожидаемым; он не использован.",
              "Завантажений архів DXVK не збігся з очікуваним; його не використано.",
              "Das heruntergeladene DXVK-Archiv ist nicht das erwartete; es wurde nicht verwendet.",
              "L’archive DXVK téléchargée n’est pas celle attendue ; elle n’a pas été utilisée.",
              "El archivo de DXVK descargado no es el esperado; no se ha usado.",
              "Pobrane archiwum DXVK nie jest tym oczekiwanym; nie zostało użyte.",
              "O arquivo do DXVK baixado não é o esperado; ele não foi usado.",
              "İndirilen DXVK arşivi beklenen değil; kullanılmadı.",
              "下载的 DXVK 压缩包与预期不符，未使用。");
            // One argument. Russian and Ukrainian add the word for expected before {0} and the
            // other languages do not; this changes only the wording, not the formatting.
            S("dxvk.missingFile", "The DXVK archive has no {0}.",
              "В архиве DXVK нет ожидаемого {0}.", "В архіві DXVK немає очікуваного {0}.",
              "Im DXVK-Archiv fehlt {0}.", "L’archive DXVK ne contient pas {0}.",
              "El archivo de DXVK no contiene {0}.", "W archiwum DXVK brakuje {0}.",
              "O arquivo do DXVK não contém {0}.", "DXVK arşivinde {0} yok.",
              "DXVK 压缩包中缺少 {0}。");
            // One argument that each text reads as a place. Turkish puts {0} before the word for
            // location, and Chinese puts it inside the sentence, so the value must make sense as a
            // location in every grammar.
            S("dxvk.notSaved", "DXVK could not be saved in {0}. An antivirus may have removed it.",
              "DXVK не удалось сохранить в {0}. Возможно, его удалил антивирус.",
              "DXVK не вдалося зберегти в {0}. Можливо, його видалив антивірус.",
              "DXVK konnte nicht in {0} gespeichert werden. Vielleicht hat ein Virenscanner es entfernt.",
              "DXVK n’a pas pu être enregistré dans {0}. Un antivirus l’a peut-être supprimé.",
              "No se pudo guardar DXVK en {0}. Puede que un antivirus lo haya eliminado.",
              "Nie udało się zapisać DXVK w {0}. Mógł go usunąć antywirus.",
              "Não foi possível salvar o DXVK em {0}. Talvez um antivírus o tenha removido.",
              "DXVK {0} konumuna kaydedilemedi. Bir antivirüs silmiş olabilir.",
              "无法将 DXVK 保存到 {0}。可能已被杀毒软件删除。");
            // One argument in the same slot as dxvk.downloading, so both messages can be formatted
            // from the same value.
            S("dxvk.downloaded", "DXVK {0} downloaded.", "DXVK {0} загружен.", "DXVK {0} завантажено.",
              "DXVK {0} heruntergeladen.", "DXVK {0} téléchargé.", "DXVK {0} descargado.",
              "DXVK {0} pobrany.", "DXVK {0} baixado.", "DXVK {0} indirildi.", "DXVK {0} 已下载。");
            // No placeholders. Each language is split into two literals joined with +, and the
            // compiler folds them into one constant, so the split does not change the count of
            // ten; Chinese is a single literal.
            S("vk.noProbe", "Vulkan could not be checked on this computer. Trying Vulkan anyway; "
              + "if the game closes at once, the launcher goes back to DirectX 11.",
              "Не удалось проверить Vulkan на этом компьютере. Попробую запустить через Vulkan; "
              + "если игра сразу закроется, лаунчер вернёт DirectX 11.",
              "Не вдалося перевірити Vulkan на цьому комп'ютері. Спробую запустити через Vulkan; "
              + "якщо гра одразу закриється, лаунчер поверне DirectX 11.",
              "Vulkan konnte auf diesem Computer nicht geprüft werden. Versuche es trotzdem mit Vulkan; "
              + "schließt sich das Spiel sofort, kehrt der Launcher zu DirectX 11 zurück.",
              "Impossible de vérifier Vulkan sur cet ordinateur. Essai avec Vulkan quand même ; "
              + "si le jeu se ferme aussitôt, le lanceur revient à DirectX 11.",
              "No se pudo comprobar Vulkan en este equipo. Se intentará con Vulkan; "
              + "si el juego se cierra al instante, el lanzador volverá a DirectX 11.",
              "Nie udało się sprawdzić Vulkana na tym komputerze. Spróbuję uruchomić przez Vulkan; "
              + "jeśli gra od razu się zamknie, launcher wróci do DirectX 11.",
              "Não foi possível verificar o Vulkan neste computador. Tentando com Vulkan mesmo assim; "
              + "se o jogo fechar logo, o launcher volta ao DirectX 11.",
              "Bu bilgisayarda Vulkan denetlenemedi. Yine de Vulkan denenecek; "
              + "oyun hemen kapanırsa başlatıcı DirectX 11'e döner.",
              "无法在此电脑上检测 Vulkan。仍将尝试 Vulkan；如果游戏立即关闭，启动器会改回 DirectX 11。");
            // Two arguments: {0} after the word for graphics card and {1} after DXVK. The required
            // Vulkan version 1.4 is fixed text, so changing it means editing all ten texts here
            // and in settings.vulkanHint, which repeats it.
            S("vk.tooOld", "Graphics card {0}: DXVK {1} needs Vulkan 1.4. Update the graphics driver. "
              + "For now the game runs on DirectX 11.",
              "Видеокарта {0}: DXVK {1} нужен Vulkan 1.4. Обновите драйвер видеокарты. "
              + "Пока игра пойдёт на DirectX 11.",
              "Відеокарта {0}: DXVK {1} потрібен Vulkan 1.4. Оновіть драйвер відеокарти. "
              + "Поки що гра піде на DirectX 11.",
              "Grafikkarte {0}: DXVK {1} braucht Vulkan 1.4. Aktualisieren Sie den Grafiktreiber. "
              + "Vorerst läuft das Spiel mit DirectX 11.",
              "Carte graphique {0} : DXVK {1} nécessite Vulkan 1.4. Mettez à jour le pilote graphique. "
              + "Pour l’instant, le jeu tourne sous DirectX 11.",
              "Tarjeta gráfica {0}: DXVK {1} necesita Vulkan 1.4. Actualice el controlador gráfico. "
              + "Por ahora el juego usará DirectX 11.",
              "Karta graficzna {0}: DXVK {1} wymaga Vulkana 1.4. Zaktualizuj sterownik karty. "
              + "Na razie gra pójdzie na DirectX 11.",
              "Placa de vídeo {0}: o DXVK {1} precisa do Vulkan 1.4. Atualize o driver de vídeo. "
              + "Por enquanto o jogo roda em DirectX 11.",
              "Ekran kartı {0}: DXVK {1} için Vulkan 1.4 gerekir. Ekran kartı sürücüsünü güncelleyin. "
              + "Şimdilik oyun DirectX 11 ile çalışacak.",
              "显卡 {0}：DXVK {1} 需要 Vulkan 1.4。请更新显卡驱动。暂时使用 DirectX 11 运行游戏。");
            // One argument, read as a file name in the first sentence. The second sentence of
            // every text offers the same two choices: remove the file or turn Vulkan off.
            S("vk.foreignDll", "The game folder already has someone else's {0} "
              + "(ReShade or another program). Remove it or turn Vulkan off in the launcher.",
              "В папке игры уже есть чужой {0} (ReShade или другая программа). "
              + "Уберите его или отключите Vulkan в лаунчере.",
              "У папці гри вже є чужий {0} (ReShade чи інша програма). "
              + "Приберіть його або вимкніть Vulkan у лаунчері.",
              "Im Spielordner liegt bereits eine fremde {0} (ReShade oder ein anderes Programm). "
              + "Entfernen Sie sie oder schalten Sie Vulkan im Launcher aus.",
              "Le dossier du jeu contient déjà un autre {0} (ReShade ou un autre programme). "
              + "Supprimez-le ou désactivez Vulkan dans le lanceur.",
              "La carpeta del juego ya tiene otro {0} (ReShade u otro programa). "
              + "Elimínelo o desactive Vulkan en el lanzador.",
              "W folderze gry jest już obcy {0} (ReShade lub inny program). "
              + "Usuń go albo wyłącz Vulkan w launcherze.",
              "A pasta do jogo já tem outro {0} (ReShade ou outro programa). "
              + "Remova-o ou desative o Vulkan no launcher.",
              "Oyun klasöründe zaten başka bir {0} var (ReShade veya başka bir program). "
              + "Kaldırın ya da başlatıcıda Vulkan'ı kapatın.",
              "游戏文件夹中已有其他程序的 {0}（ReShade 或其他）。请删除它，或在启动器中关闭 Vulkan。");
            // One argument inside the parentheses after DXVK. Chinese uses full-width parentheses
            // （）, so the value sits between different characters there.
            S("vk.enabled", "Vulkan (DXVK {0}) is on.", "Vulkan (DXVK {0}) подключён.",
              "Vulkan (DXVK {0}) підключено.", "Vulkan (DXVK {0}) ist aktiv.",
              "Vulkan (DXVK {0}) est activé.", "Vulkan (DXVK {0}) activado.",
              "Vulkan (DXVK {0}) włączony.", "Vulkan (DXVK {0}) ativado.",
              "Vulkan (DXVK {0}) etkin.", "Vulkan（DXVK {0}）已启用。");
            // No placeholders. It ends by naming DirectX 11, the same fallback named in vk.goesDx
            // and check.renderDx.
            S("vk.removed", "DXVK removed from the game folder: DirectX 11.",
              "DXVK убран из папки игры: DirectX 11.", "DXVK прибрано з папки гри: DirectX 11.",
              "DXVK aus dem Spielordner entfernt: DirectX 11.",
              "DXVK retiré du dossier du jeu : DirectX 11.",
              "DXVK quitado de la carpeta del juego: DirectX 11.",
              "Usunięto DXVK z folderu gry: DirectX 11.",
              "DXVK removido da pasta do jogo: DirectX 11.",
              "DXVK oyun klasöründen kaldırıldı: DirectX 11.",
              "已从游戏文件夹移除 DXVK：DirectX 11。");
            // No placeholders. dxgi.dll is a fixed file name kept identical in every translation;
            // only Turkish and Chinese fit on one source line.
            S("vk.badImport", "Could not prepare the Vulkan copy of the game: the dxgi.dll import "
              + "is not where expected.",
              "Не удалось подготовить копию игры для Vulkan: импорт dxgi.dll не там, "
              + "где ожидается.",
              "Не вдалося підготувати копію гри для Vulkan: імпорт dxgi.dll не там, "
              + "де очікується.",
              "Die Vulkan-Kopie des Spiels konnte nicht vorbereitet werden: der dxgi.dll-Import "
              + "ist nicht an der erwarteten Stelle.",
              "Impossible de préparer la copie Vulkan du jeu : l’import dxgi.dll n’est pas "
              + "à l’endroit attendu.",
              "No se pudo preparar la copia del juego para Vulkan: la importación de dxgi.dll "
              + "no está donde se esperaba.",
              "Nie udało się przygotować kopii gry dla Vulkana: import dxgi.dll nie jest tam, "
              + "gdzie powinien.",
              "Não foi possível preparar a cópia do jogo para Vulkan: a importação de dxgi.dll "
              + "não está onde deveria.",
              "Oyunun Vulkan kopyası hazırlanamadı: dxgi.dll içe aktarımı beklenen yerde değil.",
              "无法为 Vulkan 准备游戏副本：dxgi.dll 导入不在预期位置。");
            // One argument after a label and a colon, the same shape as file.deleted and
            // check.ready; French adds a space before the colon.
            S("file.prepared", "Prepared: {0}", "Подготовлено: {0}", "Підготовлено: {0}",
              "Vorbereitet: {0}", "Préparé : {0}", "Preparado: {0}", "Przygotowano: {0}",
              "Preparado: {0}", "Hazırlandı: {0}", "已准备：{0}");
            // One argument. restore.dxvk is this text with a fixed (DXVK) suffix, so the two read
            // alike when listed together.
            S("file.deleted", "Deleted: {0}", "Удалено: {0}", "Видалено: {0}", "Gelöscht: {0}",
              "Supprimé : {0}", "Eliminado: {0}", "Usunięto: {0}", "Excluído: {0}", "Silindi: {0}",
              "已删除：{0}");
            // Two arguments: {0} in parentheses after the copy it names and {1} a count of files.
            // The plural is hedged as file(s) or Datei(en) rather than chosen by number, because
            // GetText has no plural handling.
            S("steam.mismatch", "The Steam copy of the game ({0}) is not the needed build "
              + "({1} file(s) differ or are missing); it is not used.",
              "Копия игры в Steam ({0}) не совпадает с нужной сборкой ({1} файл(ов) другие "
              + "или отсутствуют); она не используется.",
              "Копія гри у Steam ({0}) не збігається з потрібною збіркою ({1} файл(ів) інші чи "
              + "відсутні); її не використано.",
              "Die Steam-Kopie des Spiels ({0}) ist nicht der benötigte Build ({1} Datei(en) anders oder "
              + "fehlend); sie wird nicht verwendet.",
              "La copie Steam du jeu ({0}) n’est pas la version requise ({1} fichier(s) différent(s) ou "
              + "manquant(s)) ; elle n’est pas utilisée.",
              "La copia del juego en Steam ({0}) no es la versión necesaria ({1} archivo(s) distintos o "
              + "ausentes); no se usa.",
              "Kopia gry w Steam ({0}) nie jest wymaganą wersją ({1} plik(ów) innych lub brakujących); "
              + "nie zostanie użyta.",
              "A cópia do jogo na Steam ({0}) não é a versão necessária ({1} arquivo(s) diferentes ou "
              + "ausentes); ela não é usada.",
              "Steam'deki oyun kopyası ({0}) gereken sürüm değil ({1} dosya farklı veya eksik); "
              + "kullanılmıyor.",
              "Steam 中的游戏副本（{0}）不是所需版本（{1} 个文件不同或缺失），不予使用。");
            // No placeholders. Every text starts with the option name -Install, so the message
            // reads as a reply to that option.
            S("err.installNoDownload",
              "-Install: this launcher was built without the game download.",
              "-Install: этот лаунчер собран без загрузки игры.",
              "-Install: цей лаунчер зібрано без завантаження гри.",
              "-Install: dieser Launcher wurde ohne Spieldownload gebaut.",
              "-Install : ce lanceur a été compilé sans le téléchargement du jeu.",
              "-Install: este lanzador se compiló sin la descarga del juego.",
              "-Install: ten launcher zbudowano bez pobierania gry.",
              "-Install: este launcher foi compilado sem o download do jogo.",
              "-Install: bu başlatıcı oyun indirme özelliği olmadan derlenmiş.",
              "-Install：此启动器构建时不含游戏下载功能。");
            // \\ in the source gives one backslash, so the text reads like {1}\obrelio.exe with
            // the folder filled in.
            S("err.noGameIn", "There is no game in {0} (expected {1}\\obrelio.exe).",
              "В папке {0} нет игры (ожидается {1}\\obrelio.exe).",
              "У папці {0} немає гри (очікується {1}\\obrelio.exe).",
              "In {0} ist kein Spiel (erwartet: {1}\\obrelio.exe).",
              "Aucun jeu dans {0} (attendu : {1}\\obrelio.exe).",
              "No hay juego en {0} (se espera {1}\\obrelio.exe).",
              "W folderze {0} nie ma gry (oczekiwano {1}\\obrelio.exe).",
              "Não há jogo em {0} (esperado {1}\\obrelio.exe).",
              "{0} içinde oyun yok (beklenen: {1}\\obrelio.exe).",
              "{0} 中没有游戏（应有 {1}\\obrelio.exe）。");
            // One argument after a label. Even the shortest entries need all ten texts, or S
            // throws during loading.
            S("game.at", "Game: {0}", "Игра: {0}", "Гра: {0}", "Spiel: {0}", "Jeu : {0}", "Juego: {0}",
              "Gra: {0}", "Jogo: {0}", "Oyun: {0}", "游戏：{0}");
            // One argument, a size in gigabytes; French writes Go. String.Format renders a number
            // with the current culture, so its decimal separator follows the system settings
            // rather than the chosen language.
            S("game.chooseInstall", "The game was not found. Choose where to install it ({0} GB needed).",
              "Игра не найдена. Выберите, куда её установить (нужно {0} ГБ).",
              "Гру не знайдено. Виберіть, куди її встановити (потрібно {0} ГБ).",
              "Das Spiel wurde nicht gefunden. Wählen Sie, wohin es installiert wird ({0} GB nötig).",
              "Jeu introuvable. Choisissez où l’installer ({0} Go nécessaires).",
              "No se encontró el juego. Elija dónde instalarlo (se necesitan {0} GB).",
              "Nie znaleziono gry. Wybierz, gdzie ją zainstalować (potrzeba {0} GB).",
              "O jogo não foi encontrado. Escolha onde instalá-lo (são necessários {0} GB).",
              "Oyun bulunamadı. Nereye kurulacağını seçin ({0} GB gerekli).",
              "未找到游戏。请选择安装位置（需要 {0} GB）。");
            // No placeholders. Each text ends with a full stop, so a text that begins with a
            // space, such as err.installHint, could follow it without changing the punctuation.
            S("err.noInstallFolder", "The game was not found and no install folder was chosen.",
              "Игра не найдена, а папка для установки не выбрана.",
              "Гру не знайдено, а папку для встановлення не вибрано.",
              "Das Spiel wurde nicht gefunden, und es wurde kein Installationsordner gewählt.",
              "Jeu introuvable et aucun dossier d’installation choisi.",
              "No se encontró el juego y no se eligió una carpeta de instalación.",
              "Nie znaleziono gry, a folder instalacji nie został wybrany.",
              "O jogo não foi encontrado e nenhuma pasta de instalação foi escolhida.",
              "Oyun bulunamadı ve kurulum klasörü seçilmedi.",
              "未找到游戏，也未选择安装文件夹。");
            // No placeholder, and every translation begins with a space, so the text only reads
            // tidily when joined after another sentence. The angle brackets around the folder word
            // are literal; only the word inside them is translated.
            S("err.installHint", " Give it like this: -Install <folder>.",
              " Укажите её так: -Install <папка>.",
              " Вкажіть її так: -Install <папка>.",
              " Geben Sie ihn so an: -Install <Ordner>.",
              " Indiquez-le ainsi : -Install <dossier>.",
              " Indíquela así: -Install <carpeta>.",
              " Podaj go tak: -Install <folder>.",
              " Informe assim: -Install <pasta>.",
              " Şöyle belirtin: -Install <klasör>.",
              " 请这样指定：-Install <文件夹>。");
            // No placeholders. The quotes around game are escaped except in French, which uses «
            // »; Turkish moves the quoted name to a different part of the sentence.
            S("game.notInSteam", "The game was not found in the Steam libraries. Choose the Obrelio "
              + "folder (the one with the \"game\" folder).",
              "Игра не найдена в библиотеках Steam. Укажите папку Obrelio "
              + "(ту, где лежит папка \"game\").",
              "Гру не знайдено в бібліотеках Steam. Вкажіть папку Obrelio "
              + "(ту, де лежить папка \"game\").",
              "Das Spiel wurde in den Steam-Bibliotheken nicht gefunden. Wählen Sie den Obrelio-Ordner "
              + "(mit dem Ordner \"game\").",
              "Jeu introuvable dans les bibliothèques Steam. Choisissez le dossier Obrelio "
              + "(celui qui contient « game »).",
              "No se encontró el juego en las bibliotecas de Steam. Elija la carpeta de Obrelio "
              + "(la que contiene \"game\").",
              "Nie znaleziono gry w bibliotekach Steam. Wskaż folder Obrelio (ten z folderem \"game\").",
              "O jogo não foi encontrado nas bibliotecas da Steam. Escolha a pasta do Obrelio "
              + "(a que contém \"game\").",
              "Oyun Steam kitaplıklarında bulunamadı. Obrelio klasörünü seçin (\"game\" klasörünün olduğu).",
              "在 Steam 库中未找到游戏。请选择 Obrelio 文件夹（包含 \"game\" 文件夹的那个）。");
            // No placeholders; ten short texts packed across four source lines.
            S("err.noFolder", "No game folder was chosen.", "Папка игры не выбрана.",
              "Папку гри не вибрано.", "Kein Spielordner gewählt.", "Aucun dossier de jeu choisi.",
              "No se eligió una carpeta del juego.", "Nie wybrano folderu gry.",
              "Nenhuma pasta do jogo foi escolhida.", "Oyun klasörü seçilmedi.", "未选择游戏文件夹。");
            // One argument joined to a file name by \\, which the compiler turns into a single
            // backslash, so a folder name passed as {0} reads as that folder followed by the
            // executable name.
            S("err.noExeIn", "The chosen folder has no {0}\\obrelio.exe.",
              "В выбранной папке нет {0}\\obrelio.exe.", "У вибраній папці немає {0}\\obrelio.exe.",
              "Im gewählten Ordner fehlt {0}\\obrelio.exe.", "Le dossier choisi ne contient pas {0}\\obrelio.exe.",
              "La carpeta elegida no tiene {0}\\obrelio.exe.", "W wybranym folderze nie ma {0}\\obrelio.exe.",
              "A pasta escolhida não tem {0}\\obrelio.exe.", "Seçilen klasörde {0}\\obrelio.exe yok.",
              "所选文件夹中没有 {0}\\obrelio.exe。");
            // One argument in parentheses, presented as a folder. The French text keeps a space
            // before its colon.
            S("err.steamFolder", "Do not install the game into the Steam folder ({0}): choose "
              + "another one.",
              "Не устанавливайте игру в папку Steam ({0}): выберите другую.",
              "Не встановлюйте гру в папку Steam ({0}): виберіть іншу.",
              "Installieren Sie das Spiel nicht in den Steam-Ordner ({0}): wählen Sie einen anderen.",
              "N’installez pas le jeu dans le dossier Steam ({0}) : choisissez-en un autre.",
              "No instale el juego en la carpeta de Steam ({0}): elija otra.",
              "Nie instaluj gry w folderze Steam ({0}): wybierz inny.",
              "Não instale o jogo na pasta da Steam ({0}): escolha outra.",
              "Oyunu Steam klasörüne ({0}) kurmayın: başka bir klasör seçin.",
              "请勿将游戏安装到 Steam 文件夹（{0}），请另选文件夹。");
            // One argument. The example path uses \\ so that one backslash appears on screen, and
            // the folder name Program Files stays in English in every text.
            S("err.noWriteInstall", "No permission to write to {0}. Choose another folder "
              + "(not Program Files), for example D:\\Games.",
              "Нет разрешения на запись в {0}. Выберите другую папку (не Program Files), "
              + "например D:\\Games.",
              "Немає дозволу на запис у {0}. Виберіть іншу папку (не Program Files), "
              + "наприклад D:\\Games.",
              "Keine Schreibberechtigung für {0}. Wählen Sie einen anderen Ordner (nicht Program Files), "
              + "zum Beispiel D:\\Games.",
              "Pas d’autorisation d’écriture dans {0}. Choisissez un autre dossier (pas Program Files), "
              + "par exemple D:\\Games.",
              "Sin permiso de escritura en {0}. Elija otra carpeta (no Program Files), por ejemplo D:\\Games.",
              "Brak uprawnień do zapisu w {0}. Wybierz inny folder (nie Program Files), np. D:\\Games.",
              "Sem permissão para gravar em {0}. Escolha outra pasta (não Program Files), por exemplo D:\\Games.",
              "{0} konumuna yazma izni yok. Başka bir klasör seçin (Program Files değil), örneğin D:\\Games.",
              "没有写入 {0} 的权限。请选择其他文件夹（不要用 Program Files），例如 D:\\Games。");
            // No placeholders and no final full stop, so it reads as a label rather than a
            // sentence.
            S("progress.checking", "Checking the game files", "Проверяю файлы игры",
              "Перевіряю файли гри", "Prüfe die Spieldateien", "Vérification des fichiers du jeu",
              "Comprobando los archivos del juego", "Sprawdzam pliki gry", "Verificando os arquivos do jogo",
              "Oyun dosyaları denetleniyor", "正在检查游戏文件");
            // Same form as progress.checking: a bare label with no full stop.
            S("progress.downloading", "Downloading the game", "Загружаю игру", "Завантажую гру",
              "Lade das Spiel herunter", "Téléchargement du jeu", "Descargando el juego",
              "Pobieram grę", "Baixando o jogo", "Oyun indiriliyor", "正在下载游戏");
            // No placeholders; a full sentence with a full stop in every language, unlike the
            // progress labels above it.
            S("files.allGood", "All game files are intact.", "Все файлы игры целы.",
              "Усі файли гри цілі.", "Alle Spieldateien sind in Ordnung.",
              "Tous les fichiers du jeu sont intacts.", "Todos los archivos del juego están intactos.",
              "Wszystkie pliki gry są w porządku.", "Todos os arquivos do jogo estão íntegros.",
              "Tüm oyun dosyaları sağlam.", "所有游戏文件均完好。");
            // One argument, a file count. It quotes the button text of settings.folder in each
            // language's quotation marks, so renaming that button means editing all ten texts here
            // as well.
            S("err.steamFiles", "The Steam game files are not the needed build ({0} file(s)). "
              + "Verify the game files in Steam or install the game separately: “Game folder…”, then an empty folder.",
              "Файлы игры в Steam не совпадают с нужной сборкой ({0} файл(ов)). "
              + "Проверьте целостность файлов в Steam или установите игру отдельно: «Папка игры…», "
              + "выберите пустую папку.",
              "Файли гри у Steam не збігаються з потрібною збіркою ({0} файл(ів)). "
              + "Перевірте цілісність файлів у Steam або встановіть гру окремо: «Папка гри…», "
              + "виберіть порожню папку.",
              "Die Steam-Spieldateien sind nicht der benötigte Build ({0} Datei(en)). Prüfen Sie die Dateien "
              + "in Steam oder installieren Sie das Spiel separat: „Spielordner…“, dann einen leeren Ordner.",
              "Les fichiers Steam du jeu ne sont pas la version requise ({0} fichier(s)). "
              + "Vérifiez-les dans Steam ou installez le jeu à part : « Dossier du jeu… », puis un dossier vide.",
              "Los archivos del juego en Steam no son la versión necesaria ({0} archivo(s)). "
              + "Verifíquelos en Steam o instale el juego aparte: «Carpeta del juego…» y una carpeta vacía.",
              "Pliki gry w Steam nie są wymaganą wersją ({0} plik(ów)). Sprawdź spójność plików w Steam "
              + "albo zainstaluj grę osobno: „Folder gry…”, wybierz pusty folder.",
              "Os arquivos do jogo na Steam não são a versão necessária ({0} arquivo(s)). Verifique-os na "
              + "Steam ou instale o jogo à parte: “Pasta do jogo…” e uma pasta vazia.",
              "Steam'deki oyun dosyaları gereken sürüm değil ({0} dosya). Steam'de dosyaları doğrulayın ya da "
              + "oyunu ayrıca kurun: “Oyun klasörü…”, ardından boş bir klasör.",
              "Steam 中的游戏文件不是所需版本（{0} 个文件）。请在 Steam 中验证文件完整性，"
              + "或单独安装游戏：点击“游戏文件夹…”，选择一个空文件夹。");
            // Two arguments, size then source. Turkish writes {1} before {0}: the placeholder
            // numbers stay bound to argument positions, so every language takes the arguments in
            // the same order and only the word order changes.
            S("download.all", "Downloading the game: {0} GB from {1}.",
              "Загружаю игру: {0} ГБ с {1}.", "Завантажую гру: {0} ГБ з {1}.",
              "Lade das Spiel herunter: {0} GB von {1}.", "Téléchargement du jeu : {0} Go depuis {1}.",
              "Descargando el juego: {0} GB desde {1}.", "Pobieram grę: {0} GB z {1}.",
              "Baixando o jogo: {0} GB de {1}.", "Oyun indiriliyor: {1} üzerinden {0} GB.",
              "正在下载游戏：{0} GB，来自 {1}。");
            // Three arguments: count, size and source. Turkish puts {2} before {1}, and Chinese
            // adds a measure word after {0}, so {0} must be a plain number there.
            S("download.damaged", "Damaged game file(s): {0}, {1} GB from {2}.",
              "Повреждённые файл(ы) игры: {0}, {1} ГБ с {2}.", "Пошкоджені файл(и) гри: {0}, {1} ГБ з {2}.",
              "Beschädigte Spieldatei(en): {0}, {1} GB von {2}.",
              "Fichier(s) du jeu endommagé(s) : {0}, {1} Go depuis {2}.",
              "Archivo(s) del juego dañados: {0}, {1} GB desde {2}.",
              "Uszkodzone pliki gry: {0}, {1} GB z {2}.", "Arquivo(s) do jogo danificados: {0}, {1} GB de {2}.",
              "Bozuk oyun dosyası: {0}, {2} üzerinden {1} GB.", "损坏的游戏文件：{0} 个，{1} GB，来自 {2}。");
            // The same three arguments in the same order as download.damaged, with the same
            // Turkish reordering, so both messages can be formatted from one set of values.
            S("download.missing", "Missing game file(s): {0}, {1} GB from {2}.",
              "Недостающие файл(ы) игры: {0}, {1} ГБ с {2}.", "Бракує файл(ів) гри: {0}, {1} ГБ з {2}.",
              "Fehlende Spieldatei(en): {0}, {1} GB von {2}.",
              "Fichier(s) du jeu manquant(s) : {0}, {1} Go depuis {2}.",
              "Archivo(s) del juego que faltan: {0}, {1} GB desde {2}.",
              "Brakujące pliki gry: {0}, {1} GB z {2}.", "Arquivo(s) do jogo ausentes: {0}, {1} GB de {2}.",
              "Eksik oyun dosyası: {0}, {2} üzerinden {1} GB.", "缺少的游戏文件：{0} 个，{1} GB，来自 {2}。");
            // No placeholders; the text says the files were both downloaded and verified.
            S("download.done", "Game files downloaded and verified.",
              "Файлы игры загружены и проверены.", "Файли гри завантажено й перевірено.",
              "Spieldateien heruntergeladen und geprüft.", "Fichiers du jeu téléchargés et vérifiés.",
              "Archivos del juego descargados y verificados.", "Pliki gry pobrane i sprawdzone.",
              "Arquivos do jogo baixados e verificados.", "Oyun dosyaları indirildi ve doğrulandı.",
              "游戏文件已下载并校验。");
            // No placeholders. The text says Windows will ask for permission and ends in an
            // ellipsis, like the other messages for work still in progress.
            S("vc.installing", "Installing Microsoft Visual C++ (the game needs it; "
              + "Windows will ask for permission)…",
              "Устанавливаю Microsoft Visual C++ (нужен игре; Windows запросит разрешение)…",
              "Встановлюю Microsoft Visual C++ (потрібен грі; Windows запитає дозвіл)…",
              "Installiere Microsoft Visual C++ (das Spiel braucht es; Windows fragt nach der Erlaubnis)…",
              "Installation de Microsoft Visual C++ (requis par le jeu ; Windows demandera l’autorisation)…",
              "Instalando Microsoft Visual C++ (el juego lo necesita; Windows pedirá permiso)…",
              "Instaluję Microsoft Visual C++ (gra go potrzebuje; Windows poprosi o zgodę)…",
              "Instalando o Microsoft Visual C++ (o jogo precisa; o Windows pedirá permissão)…",
              "Microsoft Visual C++ kuruluyor (oyun için gerekli; Windows izin isteyecek)…",
              "正在安装 Microsoft Visual C++（游戏需要；Windows 会请求权限）…");
            // Two arguments: {0} after the word for code and {1} at the very end after a colon, so
            // whatever is passed as {1} closes the message.
            S("vc.code", "The Visual C++ installer ended with code {0}. If the game does not start, "
              + "install it by hand: {1}",
              "Установщик Visual C++ завершился с кодом {0}. Если игра не запустится, "
              + "установите его вручную: {1}",
              "Інсталятор Visual C++ закінчив з кодом {0}. Якщо гра не запуститься, "
              + "встановіть його вручну: {1}",
              "Der Visual-C++-Installer endete mit Code {0}. Startet das Spiel nicht, installieren Sie ihn "
              + "von Hand: {1}",
              "L’installeur Visual C++ s’est terminé avec le code {0}. Si le jeu ne démarre pas, "
              + "installez-le à la main : {1}",
              "El instalador de Visual C++ terminó con el código {0}. Si el juego no arranca, "
              + "instálelo a mano: {1}",
              "Instalator Visual C++ zakończył się kodem {0}. Jeśli gra się nie uruchomi, "
              + "zainstaluj go ręcznie: {1}",
              "O instalador do Visual C++ terminou com o código {0}. Se o jogo não iniciar, "
              + "instale-o manualmente: {1}",
              "Visual C++ yükleyicisi {0} koduyla bitti. Oyun başlamazsa elle kurun: {1}",
              "Visual C++ 安装程序以代码 {0} 结束。如果游戏无法启动，请手动安装：{1}");
            // One argument at the end after a colon, the same closing slot that {1} has in
            // vc.code, so both messages can end with the same value.
            S("vc.denied", "Visual C++ was not installed (no permission). If the game does not start, "
              + "install it: {0}",
              "Visual C++ не установлен (разрешение не дано). Если игра не запустится, установите его: {0}",
              "Visual C++ не встановлено (дозволу не надано). Якщо гра не запуститься, встановіть його: {0}",
              "Visual C++ wurde nicht installiert (keine Erlaubnis). Startet das Spiel nicht, "
              + "installieren Sie es: {0}",
              "Visual C++ n’a pas été installé (pas d’autorisation). Si le jeu ne démarre pas, "
              + "installez-le : {0}",
              "Visual C++ no se instaló (sin permiso). Si el juego no arranca, instálelo: {0}",
              "Visual C++ nie został zainstalowany (brak zgody). Jeśli gra się nie uruchomi, "
              + "zainstaluj go: {0}",
              "O Visual C++ não foi instalado (sem permissão). Se o jogo não iniciar, instale-o: {0}",
              "Visual C++ kurulmadı (izin verilmedi). Oyun başlamazsa kurun: {0}",
              "未安装 Visual C++（未获授权）。如果游戏无法启动，请安装：{0}");
            // No placeholders. The remedy in every language is to download the launcher again.
            S("err.damagedPatch", "The update file inside the launcher is damaged. "
              + "Download the launcher again.",
              "Файл обновления в лаунчере повреждён. Загрузите лаунчер ещё раз.",
              "Файл оновлення в лаунчері пошкоджено. Завантажте лаунчер ще раз.",
              "Die Update-Datei im Launcher ist beschädigt. Laden Sie den Launcher erneut herunter.",
              "Le fichier de mise à jour du lanceur est endommagé. Téléchargez à nouveau le lanceur.",
              "El archivo de actualización del lanzador está dañado. Descargue el lanzador de nuevo.",
              "Plik aktualizacji w launcherze jest uszkodzony. Pobierz launcher ponownie.",
              "O arquivo de atualização do launcher está danificado. Baixe o launcher novamente.",
              "Başlatıcıdaki güncelleme dosyası bozuk. Başlatıcıyı yeniden indirin.",
              "启动器内的更新文件已损坏。请重新下载启动器。");
            // One argument, read as a file name. Russian, Ukrainian and Polish put the word for
            // file before {0}, so a value that already includes that word would repeat it.
            S("err.noSource", "The game folder has no {0}.", "В папке игры нет файла {0}.",
              "У папці гри немає файла {0}.", "Im Spielordner fehlt {0}.",
              "Le dossier du jeu ne contient pas {0}.", "La carpeta del juego no tiene {0}.",
              "W folderze gry nie ma pliku {0}.", "A pasta do jogo não tem {0}.",
              "Oyun klasöründe {0} yok.", "游戏文件夹中没有 {0}。");
            // Two arguments: {0} is the file and {1} sits in parentheses after the build it names.
            // Turkish follows {0} with a comma, keeping the file first in every language.
            S("err.wrongSource", "{0} is not the file of the supported game build ({1}). "
              + "Verify the game files in Steam and start the launcher again.",
              "Файл {0} не тот, что в поддерживаемой сборке игры ({1}). "
              + "Проверьте целостность файлов игры в Steam и запустите лаунчер ещё раз.",
              "Файл {0} не той, що в підтримуваній збірці гри ({1}). "
              + "Перевірте цілісність файлів гри у Steam і запустіть лаунчер ще раз.",
              "{0} ist nicht die Datei des unterstützten Spiel-Builds ({1}). "
              + "Prüfen Sie die Spieldateien in Steam und starten Sie den Launcher erneut.",
              "{0} n’est pas le fichier de la version prise en charge ({1}). "
              + "Vérifiez les fichiers du jeu dans Steam et relancez le lanceur.",
              "{0} no es el archivo de la versión compatible del juego ({1}). "
              + "Verifique los archivos en Steam y vuelva a abrir el lanzador.",
              "Plik {0} nie pochodzi z obsługiwanej wersji gry ({1}). "
              + "Sprawdź spójność plików gry w Steam i uruchom launcher ponownie.",
              "{0} não é o arquivo da versão suportada do jogo ({1}). "
              + "Verifique os arquivos na Steam e abra o launcher novamente.",
              "{0}, desteklenen oyun sürümünün ({1}) dosyası değil. "
              + "Steam'de oyun dosyalarını doğrulayın ve başlatıcıyı yeniden açın.",
              "{0} 不是受支持版本（{1}）的文件。请在 Steam 中验证游戏文件，然后重新打开启动器。");
            // -------------------------------------------------------- the check and the download
            S("check.notFound", "The game was not found. Press “Install”: the launcher downloads "
              + "it ({0} GB) into a folder you choose.",
              "Игра не найдена. Нажмите «Установить»: лаунчер загрузит её ({0} ГБ) в папку, "
              + "которую вы выберете.",
              "Гру не знайдено. Натисніть «Встановити»: лаунчер завантажить її ({0} ГБ) у папку, "
              + "яку ви виберете.",
              "Das Spiel wurde nicht gefunden. Klicken Sie auf „Installieren“: der Launcher lädt es ({0} GB) "
              + "in einen Ordner Ihrer Wahl.",
              "Jeu introuvable. Cliquez sur « Installer » : le lanceur le télécharge ({0} Go) "
              + "dans le dossier de votre choix.",
              "No se encontró el juego. Pulse «Instalar»: el lanzador lo descargará ({0} GB) "
              + "en la carpeta que elija.",
              "Nie znaleziono gry. Kliknij „Zainstaluj”: launcher pobierze ją ({0} GB) do wybranego folderu.",
              "O jogo não foi encontrado. Clique em “Instalar”: o launcher o baixa ({0} GB) "
              + "na pasta que você escolher.",
              "Oyun bulunamadı. “Yükle”ye basın: başlatıcı oyunu ({0} GB) seçtiğiniz klasöre indirir.",
              "未找到游戏。点击“安装”：启动器会将其（{0} GB）下载到你选择的文件夹。");
            // No placeholders. It is a short form of steam.mismatch and err.steamFiles, without
            // the count.
            S("check.steamMismatch", "The Steam game files are not the needed build.",
              "Файлы игры в Steam не совпадают с нужной сборкой.",
              "Файли гри у Steam не збігаються з потрібною збіркою.",
              "Die Steam-Spieldateien sind nicht der benötigte Build.",
              "Les fichiers Steam du jeu ne sont pas la version requise.",
              "Los archivos del juego en Steam no son la versión necesaria.",
              "Pliki gry w Steam nie są wymaganą wersją.",
              "Os arquivos do jogo na Steam não são a versão necessária.",
              "Steam'deki oyun dosyaları gereken sürüm değil.", "Steam 中的游戏文件不是所需版本。");
            // Two arguments, count and size; Chinese adds a measure word after {0}. The quoted
            // button name must match btn.play in each language: “Play”, «Играть», „Spielen“ and so
            // on.
            S("check.missing", "Missing game files: {0} ({1} GB). “Play” downloads them.",
              "Не хватает файлов игры: {0} ({1} ГБ). «Играть» их загрузит.",
              "Бракує файлів гри: {0} ({1} ГБ). «Грати» їх завантажить.",
              "Fehlende Spieldateien: {0} ({1} GB). „Spielen“ lädt sie herunter.",
              "Fichiers du jeu manquants : {0} ({1} Go). « Jouer » les télécharge.",
              "Faltan archivos del juego: {0} ({1} GB). «Jugar» los descargará.",
              "Brakuje plików gry: {0} ({1} GB). „Graj” je pobierze.",
              "Faltam arquivos do jogo: {0} ({1} GB). “Jogar” vai baixá-los.",
              "Eksik oyun dosyaları: {0} ({1} GB). “Oyna” bunları indirir.",
              "缺少游戏文件：{0} 个（{1} GB）。“开始游戏”会下载它们。");
            // One argument after a label. The Russian and Ukrainian texts are identical; each is
            // still needed as its own argument.
            S("check.ready", "Ready: {0}", "Готово: {0}", "Готово: {0}", "Bereit: {0}", "Prêt : {0}",
              "Listo: {0}", "Gotowe: {0}", "Pronto: {0}", "Hazır: {0}", "就绪：{0}");
            // One argument. The text is the future form of file.prepared, so the same value can
            // appear first with this text and later with that one.
            S("check.willPrepare", "Will be prepared: {0}", "Будет подготовлено: {0}",
              "Буде підготовлено: {0}", "Wird vorbereitet: {0}", "Sera préparé : {0}",
              "Se preparará: {0}", "Zostanie przygotowane: {0}", "Será preparado: {0}",
              "Hazırlanacak: {0}", "将准备：{0}");
            // Two arguments: {0} after DXVK inside the parentheses and {1} after a comma before
            // the closing full stop; Chinese uses full-width brackets and comma.
            S("check.renderVulkan", "Renderer: Vulkan (DXVK {0}), {1}.",
              "Рендер: Vulkan (DXVK {0}), {1}.", "Рендер: Vulkan (DXVK {0}), {1}.",
              "Renderer: Vulkan (DXVK {0}), {1}.", "Rendu : Vulkan (DXVK {0}), {1}.",
              "Renderizado: Vulkan (DXVK {0}), {1}.", "Renderer: Vulkan (DXVK {0}), {1}.",
              "Renderização: Vulkan (DXVK {0}), {1}.", "Görüntüleyici: Vulkan (DXVK {0}), {1}.",
              "渲染：Vulkan（DXVK {0}），{1}。");
            // No placeholders. It is the counterpart of check.renderVulkan and uses the same label
            // word in each language.
            S("check.renderDx", "Renderer: DirectX 11.", "Рендер: DirectX 11.",
              "Рендер: DirectX 11.", "Renderer: DirectX 11.", "Rendu : DirectX 11.",
              "Renderizado: DirectX 11.", "Renderer: DirectX 11.", "Renderização: DirectX 11.",
              "Görüntüleyici: DirectX 11.", "渲染：DirectX 11。");
            // No placeholders. err.gameRunning begins with this same sentence and adds what to do.
            S("game.running", "The game is already running.", "Игра уже запущена.", "Гра вже запущена.",
              "Das Spiel läuft bereits.", "Le jeu est déjà lancé.", "El juego ya está en marcha.",
              "Gra jest już uruchomiona.", "O jogo já está em execução.", "Oyun zaten çalışıyor.",
              "游戏已在运行。");
            // No placeholders. It quotes btn.play, so the button name here must change whenever
            // btn.play does.
            S("check.allReady", "All set. Press “Play”.", "Всё готово. Нажмите «Играть».",
              "Усе готово. Натисніть «Грати».", "Alles bereit. Klicken Sie auf „Spielen“.",
              "Tout est prêt. Cliquez sur « Jouer ».", "Todo listo. Pulse «Jugar».",
              "Wszystko gotowe. Kliknij „Graj”.", "Tudo pronto. Clique em “Jogar”.",
              "Her şey hazır. “Oyna”ya basın.", "一切就绪。点击“开始游戏”。");
            // No placeholders. It also quotes btn.play, each language using its own quotation
            // marks: “ ” in English, « » in Russian and French, „ “ in German and „ ” in Polish.
            S("check.pressPlay", "Press “Play”: the launcher prepares the files and starts the game.",
              "Нажмите «Играть»: лаунчер подготовит файлы и запустит игру.",
              "Натисніть «Грати»: лаунчер підготує файли й запустить гру.",
              "Klicken Sie auf „Spielen“: der Launcher bereitet die Dateien vor und startet das Spiel.",
              "Cliquez sur « Jouer » : le lanceur prépare les fichiers et lance le jeu.",
              "Pulse «Jugar»: el lanzador preparará los archivos e iniciará el juego.",
              "Kliknij „Graj”: launcher przygotuje pliki i uruchomi grę.",
              "Clique em “Jogar”: o launcher prepara os arquivos e inicia o jogo.",
              "“Oyna”ya basın: başlatıcı dosyaları hazırlayıp oyunu başlatır.",
              "点击“开始游戏”：启动器会准备文件并启动游戏。");
            // No placeholders. The second sentence gives the reason to close the game, so the two
            // sentences stay together in every language.
            S("err.gameRunning", "The game is already running. Close it so that the launcher "
              + "can prepare the files.",
              "Игра уже запущена. Закройте её, чтобы лаунчер мог подготовить файлы.",
              "Гра вже запущена. Закрийте її, щоб лаунчер міг підготувати файли.",
              "Das Spiel läuft bereits. Schließen Sie es, damit der Launcher die Dateien vorbereiten kann.",
              "Le jeu est déjà lancé. Fermez-le pour que le lanceur puisse préparer les fichiers.",
              "El juego ya está en marcha. Ciérrelo para que el lanzador pueda preparar los archivos.",
              "Gra jest już uruchomiona. Zamknij ją, aby launcher mógł przygotować pliki.",
              "O jogo já está em execução. Feche-o para que o launcher possa preparar os arquivos.",
              "Oyun zaten çalışıyor. Başlatıcının dosyaları hazırlayabilmesi için kapatın.",
              "游戏已在运行。请先关闭，以便启动器准备文件。");
            // One argument at the very start: {0} is a sentence of its own, and this text appends
            // that the game runs on DirectX 11. A space follows {0} in every language, so the
            // value should not end with one.
            S("vk.goesDx", "{0} The game runs on DirectX 11.", "{0} Игра пойдёт на DirectX 11.",
              "{0} Гра піде на DirectX 11.", "{0} Das Spiel läuft mit DirectX 11.",
              "{0} Le jeu tournera sous DirectX 11.", "{0} El juego usará DirectX 11.",
              "{0} Gra pójdzie na DirectX 11.", "{0} O jogo rodará em DirectX 11.",
              "{0} Oyun DirectX 11 ile çalışacak.", "{0} 游戏将使用 DirectX 11 运行。");
            // One argument, read as a file name. German, Polish and Turkish put {0} first; the
            // other languages put it after the verb.
            S("err.writeMismatch", "Could not write {0}: the file on disk is not the expected one. "
              + "An antivirus may have changed it.",
              "Не удалось записать {0}: файл на диске не совпал с ожидаемым. "
              + "Возможно, его изменил антивирус.",
              "Не вдалося записати {0}: файл на диску не збігся з очікуваним. "
              + "Можливо, його змінив антивірус.",
              "{0} konnte nicht geschrieben werden: die Datei auf dem Datenträger ist nicht die erwartete. "
              + "Vielleicht hat ein Virenscanner sie verändert.",
              "Impossible d’écrire {0} : le fichier sur le disque n’est pas celui attendu. "
              + "Un antivirus l’a peut-être modifié.",
              "No se pudo escribir {0}: el archivo en disco no es el esperado. "
              + "Puede que un antivirus lo haya cambiado.",
              "Nie udało się zapisać {0}: plik na dysku nie jest tym oczekiwanym. "
              + "Mógł go zmienić antywirus.",
              "Não foi possível gravar {0}: o arquivo no disco não é o esperado. "
              + "Talvez um antivírus o tenha alterado.",
              "{0} yazılamadı: diskteki dosya beklenen değil. Bir antivirüs değiştirmiş olabilir.",
              "无法写入 {0}：磁盘上的文件与预期不符。可能已被杀毒软件修改。");
            // No placeholders. Several texts sit on single long lines, which makes no difference
            // to S.
            S("err.mutex", "Could not prepare the second copy of the game: the mutex name is not where expected.",
              "Не удалось подготовить вторую копию игры: имя мьютекса не там, где ожидается.",
              "Не вдалося підготувати другу копію гри: назва м'ютекса не там, де очікується.",
              "Die zweite Kopie des Spiels konnte nicht vorbereitet werden: der Mutex-Name ist nicht an der erwarteten Stelle.",
              "Impossible de préparer la seconde copie du jeu : le nom du mutex n’est pas à l’endroit attendu.",
              "No se pudo preparar la segunda copia del juego: el nombre del mutex no está donde se esperaba.",
              "Nie udało się przygotować drugiej kopii gry: nazwa muteksu nie jest tam, gdzie powinna.",
              "Não foi possível preparar a segunda cópia do jogo: o nome do mutex não está onde deveria.",
              "Oyunun ikinci kopyası hazırlanamadı: mutex adı beklenen yerde değil.",
              "无法准备第二个游戏副本：互斥体名称不在预期位置。");
            // No placeholders.
            S("err.closeGame", "Close the game first.", "Сначала закройте игру.", "Спершу закрийте гру.",
              "Schließen Sie zuerst das Spiel.", "Fermez d’abord le jeu.",
              "Cierre primero el juego.", "Najpierw zamknij grę.",
              "Feche o jogo primeiro.", "Önce oyunu kapatın.", "请先关闭游戏。");
            // -------------------------------------------------------- -Restore
            S("restore.original", "Original restored: {0}", "Возвращён оригинал: {0}",
              "Повернуто оригінал: {0}", "Original wiederhergestellt: {0}",
              "Original restauré : {0}", "Original restaurado: {0}",
              "Przywrócono oryginał: {0}", "Original restaurado: {0}",
              "Orijinal geri yüklendi: {0}", "已恢复原文件：{0}");
            // One argument. This is file.deleted with (DXVK) after the value; the Chinese text
            // uses full-width parentheses.
            S("restore.dxvk", "Deleted: {0} (DXVK)", "Удалено: {0} (DXVK)", "Видалено: {0} (DXVK)",
              "Gelöscht: {0} (DXVK)", "Supprimé : {0} (DXVK)", "Eliminado: {0} (DXVK)",
              "Usunięto: {0} (DXVK)", "Excluído: {0} (DXVK)", "Silindi: {0} (DXVK)",
              "已删除：{0}（DXVK）");
            // No placeholders; the closing line of the restore group, stated as the folder being
            // back in its first state.
            S("restore.done", "The game folder is back as it was.",
              "Папка игры возвращена в исходное состояние.",
              "Папку гри повернуто до початкового стану.",
              "Der Spielordner ist wieder im Ausgangszustand.",
              "Le dossier du jeu a retrouvé son état d’origine.",
              "La carpeta del juego ha vuelto a su estado original.",
              "Folder gry przywrócono do stanu początkowego.",
              "A pasta do jogo voltou ao estado original.",
              "Oyun klasörü ilk hâline döndürüldü.",
              "游戏文件夹已恢复原状。");
            // -------------------------------------------------------- the failure with the log
            S("fail.resources", "The game refused its resource files (resources.*.db changed or extra "
              + "volumes). Verify the game files in Steam.",
              "Игра не приняла файлы ресурсов (resources.*.db изменены или есть лишние тома). "
              + "Проверьте целостность файлов игры в Steam.",
              "Гра не прийняла файли ресурсів (resources.*.db змінено або є зайві томи). "
              + "Перевірте цілісність файлів гри у Steam.",
              "Das Spiel hat seine Ressourcendateien abgelehnt (resources.*.db geändert oder "
              + "zusätzliche Volumes). Prüfen Sie die Spieldateien in Steam.",
              "Le jeu a refusé ses fichiers de ressources (resources.*.db modifiés ou volumes en trop). "
              + "Vérifiez les fichiers du jeu dans Steam.",
              "El juego rechazó sus archivos de recursos (resources.*.db modificados o volúmenes de más). "
              + "Verifique los archivos en Steam.",
              "Gra odrzuciła pliki zasobów (resources.*.db zmienione lub dodatkowe wolumeny). "
              + "Sprawdź spójność plików gry w Steam.",
              "O jogo recusou os arquivos de recursos (resources.*.db alterados ou volumes extras). "
              + "Verifique os arquivos na Steam.",
              "Oyun kaynak dosyalarını kabul etmedi (resources.*.db değişmiş veya fazladan birimler var). "
              + "Steam'de oyun dosyalarını doğrulayın.",
              "游戏拒绝了资源文件（resources.*.db 被修改或有多余的卷）。请在 Steam 中验证游戏文件。");
            // No placeholders. It quotes reg.button in each language, “Create account”, «Создать
            // аккаунт» and so on, so renaming that button means editing this entry too.
            S("game.starting", "Starting the game. In the login window enter your account's email "
              + "and password (no account yet? “Create account” in the launcher).",
              "Запускаю игру. В окне входа введите почту и пароль своего аккаунта "
              + "(нет аккаунта? «Создать аккаунт» в лаунчере).",
              "Запускаю гру. У вікні входу введіть пошту й пароль свого акаунта "
              + "(немає акаунта? «Створити акаунт» у лаунчері).",
              "Starte das Spiel. Geben Sie im Anmeldefenster E-Mail und Passwort Ihres Kontos ein "
              + "(noch kein Konto? „Konto erstellen“ im Launcher).",
              "Lancement du jeu. Dans la fenêtre de connexion, saisissez l’e-mail et le mot de passe "
              + "de votre compte (pas de compte ? « Créer un compte » dans le lanceur).",
              "Iniciando el juego. En la ventana de acceso escriba el correo y la contraseña de su cuenta "
              + "(¿sin cuenta? «Crear cuenta» en el lanzador).",
              "Uruchamiam grę. W oknie logowania wpisz e-mail i hasło swojego konta "
              + "(nie masz konta? „Załóż konto” w launcherze).",
              "Iniciando o jogo. Na janela de login, digite o e-mail e a senha da sua conta "
              + "(sem conta? “Criar conta” no launcher).",
              "Oyun başlatılıyor. Giriş penceresinde hesabınızın e-postasını ve şifresini girin "
              + "(hesabınız yok mu? Başlatıcıda “Hesap oluştur”).",
              "正在启动游戏。请在登录窗口输入账号的邮箱和密码（还没有账号？在启动器中点击“创建账号”）。");
            // The text of game.starting with a phrase for starting through Vulkan; the two entries
            // need editing together to stay alike. Chinese is split with + here, which the
            // compiler joins into one constant.
            S("game.startingVulkan", "Starting the game through Vulkan. In the login window enter "
              + "your account's email and password (no account yet? “Create account” in the launcher).",
              "Запускаю игру через Vulkan. В окне входа введите почту и пароль своего аккаунта "
              + "(нет аккаунта? «Создать аккаунт» в лаунчере).",
              "Запускаю гру через Vulkan. У вікні входу введіть пошту й пароль свого акаунта "
              + "(немає акаунта? «Створити акаунт» у лаунчері).",
              "Starte das Spiel über Vulkan. Geben Sie im Anmeldefenster E-Mail und Passwort "
              + "Ihres Kontos ein (noch kein Konto? „Konto erstellen“ im Launcher).",
              "Lancement du jeu via Vulkan. Dans la fenêtre de connexion, saisissez l’e-mail "
              + "et le mot de passe de votre compte (pas de compte ? « Créer un compte » dans le lanceur).",
              "Iniciando el juego con Vulkan. En la ventana de acceso escriba el correo y la contraseña "
              + "de su cuenta (¿sin cuenta? «Crear cuenta» en el lanzador).",
              "Uruchamiam grę przez Vulkan. W oknie logowania wpisz e-mail i hasło swojego konta "
              + "(nie masz konta? „Załóż konto” w launcherze).",
              "Iniciando o jogo via Vulkan. Na janela de login, digite o e-mail e a senha da sua conta "
              + "(sem conta? “Criar conta” no launcher).",
              "Oyun Vulkan ile başlatılıyor. Giriş penceresinde hesabınızın e-postasını ve şifresini girin "
              + "(hesabınız yok mu? Başlatıcıda “Hesap oluştur”).",
              "正在通过 Vulkan 启动游戏。请在登录窗口输入账号的邮箱和密码"
              + "（还没有账号？在启动器中点击“创建账号”）。");
            // Three arguments: {0} the disk, {1} the extra gigabytes needed, {2} the free
            // gigabytes. A shortfall of 12 GB with 3 GB free reads "12 GB more needed, 3 GB free".
            // It also quotes settings.folder in each language.
            S("err.diskSpace", "Not enough space on {0}: {1} GB more needed, {2} GB free. Free up space "
              + "or choose another folder (“Game folder…”).",
              "На диске {0} мало места: нужно ещё {1} ГБ, свободно {2} ГБ. Освободите место или "
              + "выберите другую папку («Папка игры…»).",
              "На диску {0} замало місця: потрібно ще {1} ГБ, вільно {2} ГБ. Звільніть місце або "
              + "виберіть іншу папку («Папка гри…»).",
              "Zu wenig Platz auf {0}: noch {1} GB nötig, {2} GB frei. Schaffen Sie Platz oder wählen Sie "
              + "einen anderen Ordner („Spielordner…“).",
              "Pas assez d’espace sur {0} : encore {1} Go nécessaires, {2} Go libres. Libérez de l’espace ou "
              + "choisissez un autre dossier (« Dossier du jeu… »).",
              "No hay espacio suficiente en {0}: faltan {1} GB, hay {2} GB libres. Libere espacio o elija "
              + "otra carpeta («Carpeta del juego…»).",
              "Za mało miejsca na dysku {0}: potrzeba jeszcze {1} GB, wolne {2} GB. "
              + "Zwolnij miejsce lub wybierz inny folder („Folder gry…”).",
              "Espaço insuficiente em {0}: faltam {1} GB, há {2} GB livres. Libere espaço ou escolha outra "
              + "pasta (“Pasta do jogo…”).",
              "{0} sürücüsünde yer yetersiz: {1} GB daha gerekli, {2} GB boş. Yer açın ya da başka bir "
              + "klasör seçin (“Oyun klasörü…”).",
              "{0} 磁盘空间不足：还需 {1} GB，可用 {2} GB。请清理空间或选择其他文件夹（“游戏文件夹…”）。");
            // Lowercase, with no closing full stop in any language, so it reads as a clause when
            // placed in another text's slot, such as {1} in err.downloadIo, which supplies the
            // full stop itself.
            S("err.fileCut", "the file was cut off", "файл оборвался", "файл обірвався",
              "die Datei brach ab", "le fichier a été interrompu", "el archivo se cortó",
              "plik został urwany", "o arquivo foi interrompido", "dosya yarıda kesildi", "文件中断");
            // Same form as err.fileCut: a lowercase clause with no closing punctuation.
            S("err.tooMuch", "the server sent more than expected", "сервер отдал больше, чем ожидалось",
              "сервер віддав більше, ніж очікувано", "der Server lieferte mehr als erwartet",
              "le serveur a envoyé plus que prévu", "el servidor envió más de lo esperado",
              "serwer wysłał więcej niż oczekiwano", "o servidor enviou mais do que o esperado",
              "sunucu beklenenden fazla veri gönderdi", "服务器发送的数据多于预期");
            // One argument at or near the start of the sentence; the text states that the same
            // file came down damaged twice.
            S("err.hashTwice", "{0} downloaded damaged twice. Try later or tell the server administrator.",
              "Файл {0} дважды загрузился повреждённым. Попробуйте позже или сообщите администратору сервера.",
              "Файл {0} двічі завантажився пошкодженим. Спробуйте пізніше або повідомте адміністратора сервера.",
              "{0} kam zweimal beschädigt an. Versuchen Sie es später oder melden Sie es dem "
              + "Serveradministrator.",
              "{0} a été téléchargé endommagé deux fois. Réessayez plus tard ou prévenez l’administrateur du serveur.",
              "{0} se descargó dañado dos veces. Inténtelo más tarde o avise al administrador del servidor.",
              "Plik {0} dwukrotnie pobrał się uszkodzony. Spróbuj później lub zgłoś to administratorowi serwera.",
              "{0} foi baixado danificado duas vezes. Tente mais tarde ou avise o administrador do servidor.",
              "{0} iki kez bozuk indi. Daha sonra deneyin ya da sunucu yöneticisine bildirin.",
              "{0} 两次下载均已损坏。请稍后再试或联系服务器管理员。");
            // Two arguments: {0} the file and {1} after the word HTTP inside parentheses, so a
            // status number such as 404 reads as "(HTTP 404)".
            S("err.http", "{0} is not on the download server (HTTP {1}). Tell the server administrator.",
              "Файла {0} нет на сервере загрузок (HTTP {1}). Сообщите администратору сервера.",
              "Файла {0} немає на сервері завантажень (HTTP {1}). Повідомте адміністратора сервера.",
              "{0} ist nicht auf dem Downloadserver (HTTP {1}). Melden Sie es dem Serveradministrator.",
              "{0} n’est pas sur le serveur de téléchargement (HTTP {1}). "
              + "Prévenez l’administrateur du serveur.",
              "{0} no está en el servidor de descargas (HTTP {1}). Avise al administrador del servidor.",
              "Pliku {0} nie ma na serwerze pobierania (HTTP {1}). Zgłoś to administratorowi serwera.",
              "{0} não está no servidor de downloads (HTTP {1}). Avise o administrador do servidor.",
              "{0} indirme sunucusunda yok (HTTP {1}). Sunucu yöneticisine bildirin.",
              "下载服务器上没有 {0}（HTTP {1}）。请联系服务器管理员。");
            // Two arguments, file then reason. It quotes btn.play in each language and says the
            // download continues after another press.
            S("err.downloadNet", "Could not download {0}: {1}. Check the internet and press “Play” "
              + "again: the download continues.",
              "Не удалось загрузить {0}: {1}. Проверьте интернет и нажмите «Играть» ещё раз: "
              + "загрузка продолжится.",
              "Не вдалося завантажити {0}: {1}. Перевірте інтернет і натисніть «Грати» ще раз: "
              + "завантаження продовжиться.",
              "{0} konnte nicht heruntergeladen werden: {1}. Prüfen Sie die Internetverbindung und "
              + "klicken Sie erneut auf „Spielen“: der Download wird fortgesetzt.",
              "Impossible de télécharger {0} : {1}. Vérifiez la connexion et cliquez à nouveau sur « Jouer » : "
              + "le téléchargement reprendra.",
              "No se pudo descargar {0}: {1}. Compruebe la conexión y pulse «Jugar» otra vez: "
              + "la descarga continuará.",
              "Nie udało się pobrać {0}: {1}. Sprawdź internet i kliknij „Graj” ponownie: "
              + "pobieranie będzie kontynuowane.",
              "Não foi possível baixar {0}: {1}. Verifique a internet e clique em “Jogar” de novo: "
              + "o download continua.",
              "{0} indirilemedi: {1}. İnternet bağlantınızı denetleyip yeniden “Oyna”ya basın: "
              + "indirme devam eder.",
              "无法下载 {0}：{1}。请检查网络后再次点击“开始游戏”：下载会继续。");
            // The same two arguments as err.downloadNet, without the advice about the internet
            // connection.
            S("err.downloadIo", "Could not download {0}: {1}. Press “Play” again: the download continues.",
              "Не удалось загрузить {0}: {1}. Нажмите «Играть» ещё раз: загрузка продолжится.",
              "Не вдалося завантажити {0}: {1}. Натисніть «Грати» ще раз: завантаження продовжиться.",
              "{0} konnte nicht heruntergeladen werden: {1}. Klicken Sie erneut auf „Spielen“: "
              + "der Download wird fortgesetzt.",
              "Impossible de télécharger {0} : {1}. Cliquez à nouveau sur « Jouer » : "
              + "le téléchargement reprendra.",
              "No se pudo descargar {0}: {1}. Pulse «Jugar» otra vez: la descarga continuará.",
              "Nie udało się pobrać {0}: {1}. Kliknij „Graj” ponownie: pobieranie będzie kontynuowane.",
              "Não foi possível baixar {0}: {1}. Clique em “Jogar” de novo: o download continua.",
              "{0} indirilemedi: {1}. Yeniden “Oyna”ya basın: indirme devam eder.",
              "无法下载 {0}：{1}。请再次点击“开始游戏”：下载会继续。");
            // -------------------------------------------------------- about the server
            S("feed.damaged", "The update file is damaged ({0}).",
              "Файл обновлений повреждён ({0}).", "Файл оновлень пошкоджено ({0}).",
              "Die Update-Datei ist beschädigt ({0}).", "Le fichier de mises à jour est endommagé ({0}).",
              "El archivo de actualizaciones está dañado ({0}).", "Plik aktualizacji jest uszkodzony ({0}).",
              "O arquivo de atualizações está danificado ({0}).", "Güncelleme dosyası bozuk ({0}).",
              "更新文件已损坏（{0}）。");
            // No placeholders. The text points to a newer launcher as a possible remedy.
            S("feed.unknown", "The update file has an unknown format. A newer launcher may be needed.",
              "Файл обновлений имеет неизвестный формат. Возможно, нужна более новая версия лаунчера.",
              "Файл оновлень має невідомий формат. Можливо, потрібна новіша версія лаунчера.",
              "Die Update-Datei hat ein unbekanntes Format. Vielleicht wird ein neuerer Launcher benötigt.",
              "Le fichier de mises à jour a un format inconnu. Un lanceur plus récent est peut-être nécessaire.",
              "El archivo de actualizaciones tiene un formato desconocido. Puede que se necesite un lanzador más reciente.",
              "Plik aktualizacji ma nieznany format. Może być potrzebna nowsza wersja launchera.",
              "O arquivo de atualizações tem um formato desconhecido. Talvez seja preciso um launcher mais novo.",
              "Güncelleme dosyasının biçimi bilinmiyor. Daha yeni bir başlatıcı gerekebilir.",
              "更新文件格式未知。可能需要更新版本的启动器。");
            // No placeholders; every text ends with the result, that the update was skipped.
            S("feed.signature", "The update file's signature does not match: the launcher's author "
              + "did not issue it. Update skipped.",
              "Подпись файла обновлений не совпала: его не выпускал автор лаунчера. Обновление пропущено.",
              "Підпис файла оновлень не збігся: його не випускав автор лаунчера. Оновлення пропущено.",
              "Die Signatur der Update-Datei stimmt nicht: sie stammt nicht vom Autor des Launchers. "
              + "Update übersprungen.",
              "La signature du fichier de mises à jour ne correspond pas : il ne vient pas de l’auteur du lanceur. "
              + "Mise à jour ignorée.",
              "La firma del archivo de actualizaciones no coincide: no lo publicó el autor del lanzador. "
              + "Actualización omitida.",
              "Podpis pliku aktualizacji się nie zgadza: nie wydał go autor launchera. Aktualizację pominięto.",
              "A assinatura do arquivo de atualizações não confere: ele não foi emitido pelo autor do launcher. "
              + "Atualização ignorada.",
              "Güncelleme dosyasının imzası uyuşmuyor: başlatıcının yazarı tarafından yayımlanmamış. "
              + "Güncelleme atlandı.",
              "更新文件签名不匹配：并非启动器作者发布。已跳过更新。");
            // No placeholders; every text states both that the settings were older and that they
            // were skipped.
            S("feed.older", "The update server gave older settings than the ones already here; "
              + "they were skipped.",
              "Сервер обновлений отдал более старые настройки, чем уже есть; они пропущены.",
              "Сервер оновлень віддав старіші налаштування, ніж ті, що вже є; їх пропущено.",
              "Der Updateserver lieferte ältere Einstellungen als die vorhandenen; sie wurden übersprungen.",
              "Le serveur de mises à jour a fourni des paramètres plus anciens que ceux déjà présents ; ils ont été ignorés.",
              "El servidor de actualizaciones envió una configuración más antigua que la actual; se ha omitido.",
              "Serwer aktualizacji przysłał starsze ustawienia niż obecne; pominięto je.",
              "O servidor de atualizações enviou configurações mais antigas que as atuais; elas foram ignoradas.",
              "Güncelleme sunucusu mevcut olandan daha eski ayarlar gönderdi; atlandı.",
              "更新服务器提供的设置比现有的旧，已跳过。");
            // One argument in parentheses right after the unavailable server. feed.offlineBuiltIn
            // has the same slot and differs only in which settings are used.
            S("feed.offlineCached", "The update server is unavailable ({0}). Using the last received settings.",
              "Сервер обновлений недоступен ({0}). Использую последние полученные настройки.",
              "Сервер оновлень недоступний ({0}). Використовую останні отримані налаштування.",
              "Der Updateserver ist nicht erreichbar ({0}). Verwende die zuletzt erhaltenen Einstellungen.",
              "Le serveur de mises à jour est indisponible ({0}). Utilisation des derniers paramètres reçus.",
              "El servidor de actualizaciones no está disponible ({0}). Se usa la última configuración recibida.",
              "Serwer aktualizacji jest niedostępny ({0}). Używam ostatnio otrzymanych ustawień.",
              "O servidor de atualizações está indisponível ({0}). Usando as últimas configurações recebidas.",
              "Güncelleme sunucusuna ulaşılamıyor ({0}). Son alınan ayarlar kullanılıyor.",
              "更新服务器不可用（{0}）。使用最近一次获取的设置。");
            // One argument in the same parenthesised slot as feed.offlineCached, so both can show
            // the same value.
            S("feed.offlineBuiltIn", "The update server is unavailable ({0}). Using the settings "
              + "built into the launcher.",
              "Сервер обновлений недоступен ({0}). Использую настройки, встроенные в лаунчер.",
              "Сервер оновлень недоступний ({0}). Використовую налаштування, вбудовані в лаунчер.",
              "Der Updateserver ist nicht erreichbar ({0}). Verwende die im Launcher eingebauten Einstellungen.",
              "Le serveur de mises à jour est indisponible ({0}). Utilisation des paramètres intégrés au lanceur.",
              "El servidor de actualizaciones no está disponible ({0}). Se usa la configuración integrada en el lanzador.",
              "Serwer aktualizacji jest niedostępny ({0}). Używam ustawień wbudowanych w launcher.",
              "O servidor de atualizações está indisponível ({0}). Usando as configurações embutidas no launcher.",
              "Güncelleme sunucusuna ulaşılamıyor ({0}). Başlatıcıya gömülü ayarlar kullanılıyor.",
              "更新服务器不可用（{0}）。使用启动器内置的设置。");
            // -------------------------------------------------------- about the launcher update
            S("upd.downloading", "Downloading the new launcher version {0}…",
              "Загружаю новую версию лаунчера {0}…", "Завантажую нову версію лаунчера {0}…",
              "Lade die neue Launcher-Version {0} herunter…",
              "Téléchargement de la nouvelle version {0} du lanceur…",
              "Descargando la nueva versión {0} del lanzador…", "Pobieram nową wersję launchera {0}…",
              "Baixando a nova versão {0} do launcher…", "Başlatıcının yeni sürümü {0} indiriliyor…",
              "正在下载新版启动器 {0}…");
            // Two arguments: {0} after the word for launcher or version, and {1} after the final
            // colon, so whatever is passed as {1} closes the message.
            S("upd.noWrite", "Launcher {0} is out, but Windows does not let the launcher change its folder. "
              + "Download it by hand: {1}",
              "Есть новая версия лаунчера {0}, но Windows не позволяет изменять папку лаунчера. "
              + "Загрузите её вручную: {1}",
              "Є нова версія лаунчера {0}, але Windows не дозволяє змінювати папку лаунчера. "
              + "Завантажте її вручну: {1}",
              "Launcher {0} ist erschienen, aber Windows erlaubt keine Änderungen im Launcher-Ordner. "
              + "Laden Sie ihn von Hand herunter: {1}",
              "Le lanceur {0} est disponible, mais Windows n’autorise pas la modification de son dossier. "
              + "Téléchargez-le à la main : {1}",
              "Hay una nueva versión {0} del lanzador, pero Windows no permite cambiar su carpeta. "
              + "Descárguela a mano: {1}",
              "Jest nowa wersja launchera {0}, ale Windows nie pozwala zmieniać jego folderu. "
              + "Pobierz ją ręcznie: {1}",
              "Há uma nova versão {0} do launcher, mas o Windows não permite alterar a pasta dele. "
              + "Baixe-a manualmente: {1}",
              "Başlatıcının {0} sürümü çıktı, ancak Windows başlatıcı klasörünün değiştirilmesine izin "
              + "vermiyor. Elle indirin: {1}",
              "新版启动器 {0} 已发布，但 Windows 不允许修改启动器文件夹。请手动下载：{1}");
            // No placeholders; every text says both that the download did not match and that it
            // was deleted.
            S("upd.mismatch", "The downloaded launcher does not match the update file; it was deleted.",
              "Загруженная версия лаунчера не совпала с файлом обновлений; она удалена.",
              "Завантажена версія лаунчера не збіглася з файлом оновлень; її видалено.",
              "Der heruntergeladene Launcher passt nicht zur Update-Datei; er wurde gelöscht.",
              "Le lanceur téléchargé ne correspond pas au fichier de mises à jour ; il a été supprimé.",
              "El lanzador descargado no coincide con el archivo de actualizaciones; se ha eliminado.",
              "Pobrany launcher nie zgadza się z plikiem aktualizacji; został usunięty.",
              "O launcher baixado não confere com o arquivo de atualizações; ele foi excluído.",
              "İndirilen başlatıcı güncelleme dosyasıyla uyuşmuyor; silindi.",
              "下载的启动器与更新文件不符，已删除。");
            // One argument; several languages add the word for version before {0}, so the value
            // should be the bare version.
            S("upd.done", "Launcher updated to {0}.", "Лаунчер обновлён до версии {0}.",
              "Лаунчер оновлено до версії {0}.", "Launcher auf {0} aktualisiert.",
              "Lanceur mis à jour vers {0}.", "Lanzador actualizado a {0}.",
              "Launcher zaktualizowano do wersji {0}.", "Launcher atualizado para {0}.",
              "Başlatıcı {0} sürümüne güncellendi.", "启动器已更新到 {0}。");
            // No placeholders; ends in an ellipsis as the other in-progress messages do.
            S("upd.checking", "Checking for updates…", "Проверяю обновления…", "Перевіряю оновлення…",
              "Suche nach Updates…", "Recherche de mises à jour…", "Buscando actualizaciones…",
              "Sprawdzam aktualizacje…", "Procurando atualizações…", "Güncellemeler denetleniyor…",
              "正在检查更新…");
            // -------------------------------------------------------- the interface
            S("ui.second", "second client", "второй клиент", "другий клієнт", "zweiter Client",
              "second client", "segundo cliente", "drugi klient", "segundo cliente", "ikinci istemci",
              "第二客户端");
            // First of three link-state labels: active, checking and down. Each is a short phrase
            // without punctuation.
            S("ui.linkActive", "Link active", "Канал связи активен", "Канал зв'язку активний",
              "Verbindung aktiv", "Liaison active", "Enlace activo", "Łączność aktywna",
              "Link ativo", "Bağlantı etkin", "通讯链路正常");
            // No placeholders; the in-between state of the three link labels.
            S("ui.linkChecking", "Checking link", "Проверка связи", "Перевірка зв'язку",
              "Verbindung wird geprüft", "Vérification de la liaison", "Comprobando enlace",
              "Sprawdzanie łączności", "Verificando link", "Bağlantı denetleniyor", "正在检测链路");
            // No placeholders; the failed state of the three link labels.
            S("ui.linkDown", "No link to the server", "Нет связи с сервером", "Немає зв'язку з сервером",
              "Keine Verbindung zum Server", "Pas de liaison avec le serveur",
              "Sin conexión con el servidor", "Brak łączności z serwerem",
              "Sem conexão com o servidor", "Sunucuyla bağlantı yok", "无法连接服务器");
            // A bare word. server.line holds the same word followed by a colon and a value.
            S("ui.server", "Server", "Сервер", "Сервер", "Server", "Serveur", "Servidor", "Serwer",
              "Servidor", "Sunucu", "服务器");
            // First of four state labels: ready, busy, install and error, each without a final
            // full stop.
            S("ui.stateReady", "Ready to head out", "Готов к выходу", "Готовий до виходу",
              "Bereit zum Aufbruch", "Prêt à partir", "Listo para salir", "Gotowy do wyjścia",
              "Pronto para partir", "Yola çıkmaya hazır", "准备出发");
            // Ends in an ellipsis, unlike the other three state labels.
            S("ui.stateBusy", "Preparing…", "Подготовка…", "Підготовка…", "Vorbereitung…",
              "Préparation…", "Preparando…", "Przygotowanie…", "Preparando…", "Hazırlanıyor…", "准备中…");
            // No placeholders; the state label for when installation is needed.
            S("ui.stateInstall", "Installation needed", "Нужна установка", "Потрібне встановлення",
              "Installation nötig", "Installation requise", "Hace falta instalar",
              "Wymagana instalacja", "Instalação necessária", "Kurulum gerekli", "需要安装");
            // No placeholders; the error state label.
            S("ui.stateError", "Needs attention", "Требует внимания", "Потрібна увага",
              "Aufmerksamkeit nötig", "Attention requise", "Requiere atención", "Wymaga uwagi",
              "Requer atenção", "İlgilenmeniz gerekiyor", "需要处理");
            // A bare word; settings.languageHint and lang.changed give the longer forms.
            S("ui.language", "Language", "Язык", "Мова", "Sprache", "Langue", "Idioma", "Język",
              "Idioma", "Dil", "语言");
            // A bare word; check.renderVulkan and check.renderDx start with the same word in each
            // language.
            S("ui.renderer", "Renderer", "Рендер", "Рендер", "Renderer", "Rendu", "Renderizado",
              "Renderer", "Renderização", "Görüntüleyici", "渲染");
            // Nine identical texts and a Chinese one. S still requires all ten, so the repeats
            // cannot be left out.
            S("ui.ping", "Ping", "Пинг", "Пінг", "Ping", "Ping", "Ping", "Ping", "Ping", "Ping", "延迟");
            // A unit with no placeholder, kept apart from ui.ping.
            S("ui.ms", "ms", "мс", "мс", "ms", "ms", "ms", "ms", "ms", "ms", "毫秒");
            // A bare word; Spanish uses Ajustes here.
            S("ui.settings", "Settings", "Настройки", "Налаштування", "Einstellungen", "Paramètres",
              "Ajustes", "Ustawienia", "Configurações", "Ayarlar", "设置");
            // French uses Version where most languages use a word for build.
            S("ui.build", "Build", "Сборка", "Збірка", "Build", "Version", "Versión", "Wersja", "Versão",
              "Sürüm", "版本");
            // A short tag with no placeholder, in the same decorative group as the other hero
            // texts.
            S("hero.tag", "Anomalous activity", "Аномальная активность", "Аномальна активність",
              "Anomale Aktivität", "Activité anormale", "Actividad anómala", "Anomalna aktywność",
              "Atividade anômala", "Anormal etkinlik", "异常活动");
            // The number 014 is fixed text, identical in all ten translations.
            S("hero.kicker", "Expedition 014 / New sector",
              "Экспедиция 014 / Новый сектор", "Експедиція 014 / Новий сектор",
              "Expedition 014 / Neuer Sektor", "Expédition 014 / Nouveau secteur",
              "Expedición 014 / Nuevo sector", "Ekspedycja 014 / Nowy sektor",
              "Expedição 014 / Novo setor", "Sefer 014 / Yeni sektör", "远征 014 / 新区域");
            // \n splits the title into two lines in every language, with the break after the first
            // word group; Polish and Chinese have one word before the break.
            S("hero.title", "Beyond the\nperimeter", "За пределами\nпериметра",
              "За межами\nпериметра", "Jenseits des\nPerimeters", "Au-delà du\npérimètre",
              "Más allá del\nperímetro", "Poza\nperymetrem", "Além do\nperímetro",
              "Çevrenin\nötesinde", "越过\n边界");
            // Each text has one \n, which puts the third short sentence on its own line.
            S("hero.text", "The world has changed. The signal remains.\nYour next expedition starts here.",
              "Мир изменился. Сигнал остался.\nТвоя следующая экспедиция начинается здесь.",
              "Світ змінився. Сигнал залишився.\nТвоя наступна експедиція починається тут.",
              "Die Welt hat sich verändert. Das Signal ist geblieben.\nDeine nächste Expedition beginnt hier.",
              "Le monde a changé. Le signal est resté.\nTa prochaine expédition commence ici.",
              "El mundo ha cambiado. La señal sigue ahí.\nTu próxima expedición empieza aquí.",
              "Świat się zmienił. Sygnał pozostał.\nTwoja następna wyprawa zaczyna się tutaj.",
              "O mundo mudou. O sinal permaneceu.\nSua próxima expedição começa aqui.",
              "Dünya değişti. Sinyal kaldı.\nSıradaki seferin burada başlıyor.",
              "世界已改变，信号仍在。\n你的下一次远征从这里开始。");
            // A short heading. footer.error refers to it by the same words, so the two should
            // change together.
            S("hero.report", "Field report", "Полевой отчёт", "Польовий звіт", "Feldbericht",
              "Rapport de terrain", "Informe de campo", "Raport polowy", "Relatório de campo",
              "Saha raporu", "现场报告");
            // A short label with no placeholder or unit.
            S("hero.radiation", "Background radiation", "Радиационный фон", "Фон випромінювання",
              "Strahlungspegel", "Rayonnement ambiant", "Radiación de fondo", "Tło promieniowania",
              "Radiação de fundo", "Arka plan radyasyonu", "背景辐射");
            // First of three status-bar labels: ready, not installed and working.
            S("bar.ready", "Ready to launch", "Готово к запуску", "Готово до запуску", "Startbereit",
              "Prêt au lancement", "Listo para iniciar", "Gotowe do uruchomienia",
              "Pronto para iniciar", "Başlatmaya hazır", "可以启动");
            // No placeholders.
            S("bar.notInstalled", "Game not installed", "Игра не установлена", "Гру не встановлено",
              "Spiel nicht installiert", "Jeu non installé", "Juego no instalado",
              "Gra nie jest zainstalowana", "Jogo não instalado", "Oyun kurulu değil", "游戏未安装");
            // Ends in an ellipsis, marking work in progress.
            S("bar.working", "Working…", "Работаю…", "Працюю…", "Arbeite…", "En cours…",
              "Trabajando…", "Pracuję…", "Trabalhando…", "Çalışılıyor…", "处理中…");
            // Two arguments: {0} a speed in megabytes per second and {1} a remaining time. The ~
            // stays before {1} in every text except Chinese, which writes 约 instead. A value from
            // dur.m such as "5 min" fits {1}, giving "~5 min left".
            S("bar.speed", "{0} MB/s · ~{1} left", "{0} МБ/с · осталось ~{1}",
              "{0} МБ/с · залишилось ~{1}", "{0} MB/s · noch ~{1}", "{0} Mo/s · ~{1} restant",
              "{0} MB/s · quedan ~{1}", "{0} MB/s · zostało ~{1}", "{0} MB/s · faltam ~{1}",
              "{0} MB/sn · ~{1} kaldı", "{0} MB/秒 · 剩余约 {1}");
            // Two arguments, done then total, with the same gigabyte units as progress.line.
            S("bar.size", "{0} / {1} GB", "{0} / {1} ГБ", "{0} / {1} ГБ", "{0} / {1} GB",
              "{0} / {1} Go", "{0} / {1} GB", "{0} / {1} GB", "{0} / {1} GB", "{0} / {1} GB",
              "{0} / {1} GB");
            // One argument for seconds; Turkish abbreviates as sn and Chinese as 秒.
            S("dur.s", "{0} s", "{0} с", "{0} с", "{0} s", "{0} s", "{0} s", "{0} s", "{0} s",
              "{0} sn", "{0} 秒");
            // One argument for minutes; German adds a full stop to Min.
            S("dur.m", "{0} min", "{0} мин", "{0} хв", "{0} Min.", "{0} min", "{0} min", "{0} min",
              "{0} min", "{0} dk", "{0} 分钟");
            // Two arguments, hours then minutes: 2 and 5 give "2 h 5 min" in English and "2 Std. 5
            // Min." in German.
            S("dur.hm", "{0} h {1} min", "{0} ч {1} мин", "{0} год {1} хв", "{0} Std. {1} Min.",
              "{0} h {1} min", "{0} h {1} min", "{0} h {1} min", "{0} h {1} min", "{0} sa {1} dk",
              "{0} 小时 {1} 分钟");
            // Quoted verbatim in check.missing, check.allReady, check.pressPlay, err.downloadNet,
            // err.downloadIo and vk.pressPlayDx, so a change here must be copied into each of them
            // in every language.
            S("btn.play", "Play", "Играть", "Грати", "Spielen", "Jouer", "Jugar", "Graj", "Jogar",
              "Oyna", "开始游戏");
            // Quoted in check.notFound as “Install”, «Установить» and so on, so the two must stay
            // alike.
            S("btn.install", "Install", "Установить", "Встановити", "Installieren", "Installer",
              "Instalar", "Zainstaluj", "Instalar", "Yükle", "安装");
            // No placeholders.
            S("btn.wait", "Wait", "Ждите", "Зачекайте", "Warten", "Patientez", "Espere", "Czekaj",
              "Aguarde", "Bekleyin", "请稍候");
            // First of three footer states: normal, busy and error.
            S("footer.ok", "Systems nominal", "Системы в норме", "Системи в нормі", "Systeme normal",
              "Systèmes nominaux", "Sistemas en orden", "Systemy w normie", "Sistemas normais",
              "Sistemler normal", "系统正常");
            // No placeholders; the busy footer state.
            S("footer.busy", "Operation in progress", "Идёт работа", "Триває робота",
              "Vorgang läuft", "Opération en cours", "Operación en curso", "Trwa praca",
              "Operação em andamento", "İşlem sürüyor", "正在处理");
            // Refers to hero.report by its words, field report, полевой отчёт and so on, so the
            // two should change together.
            S("footer.error", "Error: see the field report", "Ошибка: см. полевой отчёт",
              "Помилка: див. польовий звіт", "Fehler: siehe Feldbericht", "Erreur : voir le rapport de terrain",
              "Error: vea el informe de campo", "Błąd: zobacz raport polowy",
              "Erro: veja o relatório de campo", "Hata: saha raporuna bakın", "错误：请查看现场报告");
            // The label, with the reason after the colon; French adds a space before the colon and
            // Chinese uses full-width marks.
            S("settings.vulkan", "Vulkan (DXVK): may raise FPS", "Vulkan (DXVK): может поднять FPS",
              "Vulkan (DXVK): може підняти FPS", "Vulkan (DXVK): kann die FPS erhöhen",
              "Vulkan (DXVK) : peut augmenter les FPS", "Vulkan (DXVK): puede subir los FPS",
              "Vulkan (DXVK): może zwiększyć FPS", "Vulkan (DXVK): pode aumentar o FPS",
              "Vulkan (DXVK): FPS'yi artırabilir", "Vulkan（DXVK）：可能提高帧率");
            // One argument after DXVK in parentheses. The text repeats the Vulkan 1.4 requirement
            // and the DirectX 11 fallback also stated in vk.tooOld and vk.noProbe, so a change to
            // those facts must be carried into all three.
            S("settings.vulkanHint", "The game draws through Vulkan instead of DirectX 11 (DXVK {0}, "
              + "downloaded from GitHub on first use). Needs a Vulkan 1.4 graphics card and a fresh "
              + "driver; if the game closes at once, the launcher goes back to DirectX 11.",
              "Игра рисует через Vulkan вместо DirectX 11 (DXVK {0}, загрузится с GitHub при первом "
              + "запуске). Нужна видеокарта с Vulkan 1.4 и свежий драйвер; если игра сразу закроется, "
              + "лаунчер вернёт DirectX 11.",
              "Гра малює через Vulkan замість DirectX 11 (DXVK {0}, завантажиться з GitHub при першому "
              + "запуску). Потрібна відеокарта з Vulkan 1.4 і свіжий драйвер; якщо гра одразу "
              + "закриється, лаунчер поверне DirectX 11.",
              "Das Spiel rendert über Vulkan statt DirectX 11 (DXVK {0}, wird beim ersten Mal von GitHub "
              + "geladen). Braucht eine Grafikkarte mit Vulkan 1.4 und einen aktuellen Treiber; schließt "
              + "sich das Spiel sofort, kehrt der Launcher zu DirectX 11 zurück.",
              "Le jeu s’affiche via Vulkan au lieu de DirectX 11 (DXVK {0}, téléchargé depuis GitHub au "
              + "premier lancement). Nécessite une carte Vulkan 1.4 et un pilote récent ; si le jeu se "
              + "ferme aussitôt, le lanceur revient à DirectX 11.",
              "El juego dibuja con Vulkan en lugar de DirectX 11 (DXVK {0}, se descarga de GitHub la "
              + "primera vez). Necesita una tarjeta con Vulkan 1.4 y un controlador reciente; si el juego "
              + "se cierra al instante, el lanzador vuelve a DirectX 11.",
              "Gra rysuje przez Vulkan zamiast DirectX 11 (DXVK {0}, pobierze się z GitHub przy pierwszym "
              + "uruchomieniu). Potrzebna karta z Vulkanem 1.4 i świeży sterownik; jeśli gra od razu się "
              + "zamknie, launcher wróci do DirectX 11.",
              "O jogo desenha via Vulkan em vez de DirectX 11 (DXVK {0}, baixado do GitHub no primeiro "
              + "uso). Precisa de placa com Vulkan 1.4 e driver recente; se o jogo fechar logo, o launcher "
              + "volta ao DirectX 11.",
              "Oyun DirectX 11 yerine Vulkan ile çizer (DXVK {0}, ilk kullanımda GitHub'dan indirilir). "
              + "Vulkan 1.4 destekli ekran kartı ve güncel sürücü gerekir; oyun hemen kapanırsa başlatıcı "
              + "DirectX 11'e döner.",
              "游戏改用 Vulkan 而非 DirectX 11 渲染（DXVK {0}，首次使用时从 GitHub 下载）。需要支持 Vulkan "
              + "1.4 的显卡和较新的驱动；如果游戏立即关闭，启动器会改回 DirectX 11。");
            // No placeholders.
            S("settings.fps", "Show FPS", "Показывать FPS", "Показувати FPS", "FPS anzeigen",
              "Afficher les FPS", "Mostrar FPS", "Pokazuj FPS", "Mostrar FPS", "FPS'yi göster",
              "显示帧率");
            // No placeholders. The text says the counter works only with Vulkan.
            S("settings.fpsHint", "DXVK's frame counter in the top left corner (Vulkan only).",
              "Счётчик кадров DXVK в левом верхнем углу (только с Vulkan).",
              "Лічильник кадрів DXVK у лівому верхньому куті (лише з Vulkan).",
              "DXVKs Bildzähler oben links (nur mit Vulkan).",
              "Compteur d’images DXVK en haut à gauche (Vulkan uniquement).",
              "Contador de fotogramas de DXVK en la esquina superior izquierda (solo con Vulkan).",
              "Licznik klatek DXVK w lewym górnym rogu (tylko z Vulkanem).",
              "Contador de quadros do DXVK no canto superior esquerdo (só com Vulkan).",
              "Sol üst köşede DXVK kare sayacı (yalnızca Vulkan ile).",
              "左上角显示 DXVK 帧率计数（仅限 Vulkan）。");
            // Ends in an ellipsis; the same text, ellipsis included, is quoted by err.steamFiles
            // and err.diskSpace.
            S("settings.folder", "Game folder…", "Папка игры…", "Папка гри…", "Spielordner…",
              "Dossier du jeu…", "Carpeta del juego…", "Folder gry…", "Pasta do jogo…",
              "Oyun klasörü…", "游戏文件夹…");
            // No placeholders; settings.verifyHint describes what this does.
            S("settings.verify", "Verify files", "Проверить файлы", "Перевірити файли", "Dateien prüfen",
              "Vérifier les fichiers", "Verificar archivos", "Sprawdź pliki", "Verificar arquivos",
              "Dosyaları doğrula", "验证文件");
            // No placeholders. The text says every file is compared byte by byte and damaged ones
            // are downloaded again, taking a few minutes.
            S("settings.verifyHint", "Compare every game file byte by byte and download damaged ones "
              + "again (a few minutes).",
              "Сверить каждый файл игры до байта и загрузить повреждённые заново (несколько минут).",
              "Звірити кожен файл гри до байта й завантажити пошкоджені заново (кілька хвилин).",
              "Jede Spieldatei Byte für Byte vergleichen und beschädigte neu laden (einige Minuten).",
              "Comparer chaque fichier du jeu octet par octet et retélécharger ceux qui sont endommagés "
              + "(quelques minutes).",
              "Comparar cada archivo del juego byte a byte y volver a descargar los dañados (unos minutos).",
              "Porównać każdy plik gry bajt po bajcie i pobrać uszkodzone ponownie (kilka minut).",
              "Comparar cada arquivo do jogo byte a byte e baixar de novo os danificados (alguns minutos).",
              "Her oyun dosyasını bayt bayt karşılaştırıp bozuk olanları yeniden indirir (birkaç dakika).",
              "逐字节核对每个游戏文件，并重新下载损坏的文件（需几分钟）。");
            // No placeholders; msg.restoreQuestion asks for confirmation of the same action.
            S("settings.restore", "Restore game files", "Вернуть файлы игры", "Повернути файли гри",
              "Spieldateien wiederherstellen", "Restaurer les fichiers du jeu",
              "Restaurar archivos del juego", "Przywróć pliki gry", "Restaurar arquivos do jogo",
              "Oyun dosyalarını geri yükle", "还原游戏文件");
            // The words of settings.folder without the ellipsis.
            S("settings.gameFolder", "Game folder", "Папка игры", "Папка гри", "Spielordner",
              "Dossier du jeu", "Carpeta del juego", "Folder gry", "Pasta do jogo", "Oyun klasörü",
              "游戏文件夹");
            // Lowercase, with no full stop. Russian, Spanish and Portuguese use feminine forms
            // that agree with the word for folder, so it reads as the status of
            // settings.gameFolder.
            S("settings.notFound", "not found", "не найдена", "не знайдено", "nicht gefunden",
              "introuvable", "no encontrada", "nie znaleziono", "não encontrada", "bulunamadı", "未找到");
            // A label with no placeholder; lang.changed repeats the same words followed by a colon
            // and a value.
            S("settings.languageHint", "Language of the launcher and the game",
              "Язык лаунчера и игры", "Мова лаунчера й гри", "Sprache von Launcher und Spiel",
              "Langue du lanceur et du jeu", "Idioma del lanzador y del juego", "Język launchera i gry",
              "Idioma do launcher e do jogo", "Başlatıcı ve oyun dili", "启动器和游戏的语言");
            // No placeholders.
            S("ui.close", "Close", "Закрыть", "Закрити", "Schließen", "Fermer", "Cerrar", "Zamknij",
              "Fechar", "Kapat", "关闭");
            // No placeholders.
            S("ui.logFile", "Log file", "Файл журнала", "Файл журналу", "Protokolldatei", "Fichier journal",
              "Archivo de registro", "Plik dziennika", "Arquivo de log", "Günlük dosyası", "日志文件");
            // A question with no placeholders. It says that downloaded data is kept and that the
            // download continues next time.
            S("msg.stopQuestion", "Stop and close the launcher? What is downloaded stays; next time "
              + "the download continues.",
              "Остановить и закрыть лаунчер? Уже загруженное останется, в следующий раз загрузка "
              + "продолжится.",
              "Зупинити й закрити лаунчер? Уже завантажене залишиться, наступного разу завантаження "
              + "продовжиться.",
              "Anhalten und den Launcher schließen? Bereits Geladenes bleibt erhalten; beim nächsten Mal "
              + "geht der Download weiter.",
              "Arrêter et fermer le lanceur ? Ce qui est téléchargé est conservé ; la prochaine fois, "
              + "le téléchargement reprendra.",
              "¿Detener y cerrar el lanzador? Lo descargado se conserva; la próxima vez la descarga continuará.",
              "Zatrzymać i zamknąć launcher? Pobrane dane zostaną; następnym razem pobieranie będzie "
              + "kontynuowane.",
              "Parar e fechar o launcher? O que já foi baixado fica; da próxima vez o download continua.",
              "Durdurup başlatıcı kapatılsın mı? İndirilenler kalır; bir dahaki sefere indirme devam eder.",
              "停止并关闭启动器？已下载的内容会保留，下次将继续下载。");
            // Ends in an ellipsis; msg.stopped is the finished form.
            S("msg.stopping", "Stopping…", "Останавливаю…", "Зупиняю…", "Halte an…", "Arrêt…",
              "Deteniendo…", "Zatrzymuję…", "Parando…", "Durduruluyor…", "正在停止…");
            // No placeholders; a full sentence with a full stop.
            S("msg.stopped", "Stopped.", "Остановлено.", "Зупинено.", "Angehalten.", "Arrêté.",
              "Detenido.", "Zatrzymano.", "Parado.", "Durduruldu.", "已停止。");
            // No placeholders.
            S("msg.wait", "Please wait, the launcher is still working with the game files.",
              "Подождите, лаунчер ещё работает с файлами игры.", "Зачекайте, лаунчер ще працює з файлами гри.",
              "Bitte warten, der Launcher arbeitet noch mit den Spieldateien.",
              "Patientez, le lanceur travaille encore sur les fichiers du jeu.",
              "Espere, el lanzador sigue trabajando con los archivos del juego.",
              "Poczekaj, launcher wciąż pracuje na plikach gry.",
              "Aguarde, o launcher ainda está trabalhando com os arquivos do jogo.",
              "Lütfen bekleyin, başlatıcı hâlâ oyun dosyalarıyla çalışıyor.",
              "请稍候，启动器仍在处理游戏文件。");
            // One argument, the size. Each text is one long source line, and repeats the rule from
            // msg.folderNoGame that a non-empty folder gets a new game folder inside it.
            S("msg.installQuestion", "The game will be downloaded from the server ({0} GB). Then choose a folder for it (in a non-empty folder the launcher creates a Obrelio folder). Steam is not needed for this.",
              "Игра будет загружена с сервера ({0} ГБ). Затем выберите для неё папку (в непустой папке лаунчер создаст папку Obrelio). Steam для этого не нужен.",
              "Гру буде завантажено з сервера ({0} ГБ). Далі виберіть папку для неї (у непорожній папці лаунчер створить папку Obrelio). Steam для цього не потрібен.",
              "Das Spiel wird vom Server geladen ({0} GB). Wählen Sie danach einen Ordner (in einem nicht leeren Ordner legt der Launcher einen Ordner Obrelio an). Steam wird dafür nicht benötigt.",
              "Le jeu sera téléchargé depuis le serveur ({0} Go). Choisissez ensuite un dossier (dans un dossier non vide, le lanceur crée un dossier Obrelio). Steam n’est pas nécessaire.",
              "El juego se descargará del servidor ({0} GB). Después elija una carpeta (en una carpeta no vacía el lanzador creará una carpeta Obrelio). No hace falta Steam.",
              "Gra zostanie pobrana z serwera ({0} GB). Następnie wybierz dla niej folder (w niepustym folderze launcher utworzy folder Obrelio). Steam nie jest do tego potrzebny.",
              "O jogo será baixado do servidor ({0} GB). Depois escolha uma pasta para ele (numa pasta não vazia o launcher cria uma pasta Obrelio). A Steam não é necessária.",
              "Oyun sunucudan indirilecek ({0} GB). Ardından bir klasör seçin (boş olmayan klasörde başlatıcı bir Obrelio klasörü oluşturur). Bunun için Steam gerekmez.",
              "将从服务器下载游戏（{0} GB）。接下来请选择存放文件夹（若文件夹非空，启动器会在其中创建 Obrelio 文件夹）。无需 Steam。");
            // One argument in parentheses and no final punctuation, so it reads as a title.
            S("msg.installDialog", "Where to install Obrelio ({0} GB)", "Куда установить Obrelio ({0} ГБ)",
              "Куди встановити Obrelio ({0} ГБ)", "Wohin Obrelio installieren ({0} GB)",
              "Où installer Obrelio ({0} Go)", "Dónde instalar Obrelio ({0} GB)",
              "Gdzie zainstalować Obrelio ({0} GB)", "Onde instalar o Obrelio ({0} GB)",
              "Obrelio nereye kurulsun ({0} GB)", "Obrelio 安装位置（{0} GB）");
            // One argument on its own line, between \n and \n\n, then a question. Most texts join
            // three literals with +; Chinese joins two.
            S("msg.noWrite", "Windows does not let the launcher change files in the game folder:\n{0}\n\n"
              + "The launcher does not ask for administrator rights. Choose another folder for the game "
              + "(for example, not in Program Files)?",
              "Windows не позволяет лаунчеру изменять файлы в папке игры:\n{0}\n\n"
              + "Лаунчер не запрашивает права администратора. Выбрать для игры другую папку "
              + "(например, не в Program Files)?",
              "Windows не дозволяє лаунчеру змінювати файли в папці гри:\n{0}\n\n"
              + "Лаунчер не просить прав адміністратора. Вибрати для гри іншу папку "
              + "(наприклад, не в Program Files)?",
              "Windows lässt den Launcher keine Dateien im Spielordner ändern:\n{0}\n\n"
              + "Der Launcher fragt nicht nach Administratorrechten. Einen anderen Ordner für das Spiel "
              + "wählen (z. B. nicht in Program Files)?",
              "Windows n’autorise pas le lanceur à modifier les fichiers du dossier du jeu :\n{0}\n\n"
              + "Le lanceur ne demande pas les droits d’administrateur. Choisir un autre dossier pour "
              + "le jeu (par exemple hors de Program Files) ?",
              "Windows no permite que el lanzador cambie archivos en la carpeta del juego:\n{0}\n\n"
              + "El lanzador no pide permisos de administrador. ¿Elegir otra carpeta para el juego "
              + "(por ejemplo, fuera de Program Files)?",
              "Windows nie pozwala launcherowi zmieniać plików w folderze gry:\n{0}\n\n"
              + "Launcher nie prosi o uprawnienia administratora. Wybrać inny folder dla gry "
              + "(np. poza Program Files)?",
              "O Windows não deixa o launcher alterar arquivos na pasta do jogo:\n{0}\n\n"
              + "O launcher não pede direitos de administrador. Escolher outra pasta para o jogo "
              + "(por exemplo, fora de Program Files)?",
              "Windows, başlatıcının oyun klasöründeki dosyaları değiştirmesine izin vermiyor:\n{0}\n\n"
              + "Başlatıcı yönetici hakları istemez. Oyun için başka bir klasör seçilsin mi "
              + "(örneğin Program Files dışında)?",
              "Windows 不允许启动器修改游戏文件夹中的文件：\n{0}\n\n"
              + "启动器不会请求管理员权限。要为游戏选择其他文件夹吗（例如不在 Program Files 中）？");
            // No placeholders; ends in an ellipsis.
            S("vk.watching", "Watching the start through Vulkan…",
              "Слежу за запуском через Vulkan…", "Слідкую за запуском через Vulkan…",
              "Beobachte den Start über Vulkan…", "Surveillance du lancement via Vulkan…",
              "Vigilando el inicio con Vulkan…", "Obserwuję uruchomienie przez Vulkan…",
              "Acompanhando o início via Vulkan…", "Vulkan ile başlatma izleniyor…",
              "正在监视 Vulkan 启动…");
            // Two arguments: {0} a code in parentheses and {1} at the end after a space, where a
            // further sentence of its own can follow. vk.failBack uses {0} the same way.
            S("vk.otherFail", "The game closed with an error (code {0}), but not because of Vulkan. {1}",
              "Игра закрылась с ошибкой (код {0}), но не из-за Vulkan. {1}",
              "Гра закрилася з помилкою (код {0}), але не через Vulkan. {1}",
              "Das Spiel wurde mit einem Fehler beendet (Code {0}), aber nicht wegen Vulkan. {1}",
              "Le jeu s’est fermé avec une erreur (code {0}), mais pas à cause de Vulkan. {1}",
              "El juego se cerró con un error (código {0}), pero no por Vulkan. {1}",
              "Gra zamknęła się z błędem (kod {0}), ale nie przez Vulkan. {1}",
              "O jogo fechou com erro (código {0}), mas não por causa do Vulkan. {1}",
              "Oyun hatayla kapandı (kod {0}), ancak Vulkan yüzünden değil. {1}",
              "游戏出错退出（代码 {0}），但并非 Vulkan 导致。{1}");
            // Two arguments: {0} the exit code in parentheses and {1} after the final colon.
            S("vk.failBack", "The game closed with an error (code {0}) under Vulkan. Going back to DirectX 11; DXVK logs: {1}",
              "Игра закрылась с ошибкой (код {0}) под Vulkan. Возвращаю DirectX 11; журналы DXVK: {1}",
              "Гра закрилася з помилкою (код {0}) під Vulkan. Повертаю DirectX 11; журнали DXVK: {1}",
              "Das Spiel wurde unter Vulkan mit einem Fehler beendet (Code {0}). Zurück zu DirectX 11; DXVK-Protokolle: {1}",
              "Le jeu s’est fermé avec une erreur (code {0}) sous Vulkan. Retour à DirectX 11 ; journaux DXVK : {1}",
              "El juego se cerró con un error (código {0}) con Vulkan. Se vuelve a DirectX 11; registros de DXVK: {1}",
              "Gra zamknęła się z błędem (kod {0}) pod Vulkanem. Wracam do DirectX 11; dzienniki DXVK: {1}",
              "O jogo fechou com erro (código {0}) no Vulkan. Voltando ao DirectX 11; logs do DXVK: {1}",
              "Oyun Vulkan altında hatayla kapandı (kod {0}). DirectX 11'e dönülüyor; DXVK günlükleri: {1}",
              "游戏在 Vulkan 下出错退出（代码 {0}）。改回 DirectX 11；DXVK 日志：{1}");
            // No placeholders. It quotes btn.play in each language's quotation marks.
            S("vk.pressPlayDx", "Press “Play” to start on DirectX 11.",
              "Нажмите «Играть», чтобы запустить на DirectX 11.",
              "Натисніть «Грати», щоб запустити на DirectX 11.",
              "Klicken Sie auf „Spielen“, um mit DirectX 11 zu starten.",
              "Cliquez sur « Jouer » pour lancer sous DirectX 11.",
              "Pulse «Jugar» para iniciar con DirectX 11.",
              "Kliknij „Graj”, aby uruchomić na DirectX 11.",
              "Clique em “Jogar” para iniciar em DirectX 11.",
              "DirectX 11 ile başlatmak için “Oyna”ya basın.",
              "点击“开始游戏”以 DirectX 11 启动。");
            // One argument after a blank line made by \n\n, so the value passed stands apart from
            // the question.
            S("msg.restoreQuestion", "Delete the files the launcher prepared and restore the original game files?\n\n{0}",
              "Удалить подготовленные лаунчером файлы и вернуть оригинальные файлы игры?\n\n{0}",
              "Видалити підготовлені лаунчером файли й повернути оригінальні файли гри?\n\n{0}",
              "Die vom Launcher vorbereiteten Dateien löschen und die Original-Spieldateien wiederherstellen?\n\n{0}",
              "Supprimer les fichiers préparés par le lanceur et restaurer les fichiers d’origine du jeu ?\n\n{0}",
              "¿Eliminar los archivos preparados por el lanzador y restaurar los originales del juego?\n\n{0}",
              "Usunąć pliki przygotowane przez launcher i przywrócić oryginalne pliki gry?\n\n{0}",
              "Excluir os arquivos preparados pelo launcher e restaurar os arquivos originais do jogo?\n\n{0}",
              "Başlatıcının hazırladığı dosyalar silinip oyunun orijinal dosyaları geri yüklensin mi?\n\n{0}",
              "删除启动器准备的文件并还原游戏原始文件？\n\n{0}");
            // Two arguments, folder then size; the parenthesis restates the rule that a non-empty
            // folder gets a new game folder inside it.
            S("msg.folderNoGame", "There is no game in {0}. Install the game there ({1} GB; "
              + "a Obrelio folder is created in a non-empty folder)?",
              "В папке {0} нет игры. Установить игру туда ({1} ГБ; в непустой папке будет "
              + "создана папка Obrelio)?",
              "У папці {0} немає гри. Встановити гру туди ({1} ГБ; у непорожній папці буде "
              + "створено папку Obrelio)?",
              "In {0} ist kein Spiel. Das Spiel dort installieren ({1} GB; in einem nicht leeren Ordner "
              + "wird ein Ordner Obrelio angelegt)?",
              "Aucun jeu dans {0}. Y installer le jeu ({1} Go ; un dossier Obrelio est créé dans un "
              + "dossier non vide) ?",
              "No hay juego en {0}. ¿Instalar el juego ahí ({1} GB; en una carpeta no vacía se crea una "
              + "carpeta Obrelio)?",
              "W folderze {0} nie ma gry. Zainstalować tam grę ({1} GB; w niepustym folderze powstanie "
              + "folder Obrelio)?",
              "Não há jogo em {0}. Instalar o jogo lá ({1} GB; numa pasta não vazia é criada uma pasta "
              + "Obrelio)?",
              "{0} içinde oyun yok. Oyun oraya kurulsun mu ({1} GB; boş olmayan klasörde bir Obrelio "
              + "klasörü oluşturulur)?",
              "{0} 中没有游戏。要将游戏安装到这里吗（{1} GB；若文件夹非空，将创建 Obrelio 文件夹）？");
            // No placeholders; next.dx is the other of the pair.
            S("next.vulkan", "Next start: Vulkan (DXVK).", "Следующий запуск: Vulkan (DXVK).",
              "Наступний запуск: Vulkan (DXVK).", "Nächster Start: Vulkan (DXVK).",
              "Prochain lancement : Vulkan (DXVK).", "Próximo inicio: Vulkan (DXVK).",
              "Następne uruchomienie: Vulkan (DXVK).", "Próximo início: Vulkan (DXVK).",
              "Sonraki başlatma: Vulkan (DXVK).", "下次启动：Vulkan（DXVK）。");
            // No placeholders.
            S("next.dx", "Next start: DirectX 11.", "Следующий запуск: DirectX 11.",
              "Наступний запуск: DirectX 11.", "Nächster Start: DirectX 11.",
              "Prochain lancement : DirectX 11.", "Próximo inicio: DirectX 11.",
              "Następne uruchomienie: DirectX 11.", "Próximo início: DirectX 11.",
              "Sonraki başlatma: DirectX 11.", "下次启动：DirectX 11。");
            // One argument after the words of settings.languageHint and a colon.
            S("lang.changed", "Language of the launcher and the game: {0}.",
              "Язык лаунчера и игры: {0}.", "Мова лаунчера й гри: {0}.",
              "Sprache von Launcher und Spiel: {0}.", "Langue du lanceur et du jeu : {0}.",
              "Idioma del lanzador y del juego: {0}.", "Język launchera i gry: {0}.",
              "Idioma do launcher e do jogo: {0}.", "Başlatıcı ve oyun dili: {0}.",
              "启动器和游戏语言：{0}。");
            // All ten texts are identical. S still requires ten, so a shorter list would throw
            // during loading.
            S("ui.discord", "Discord", "Discord", "Discord", "Discord", "Discord", "Discord",
              "Discord", "Discord", "Discord", "Discord");
            // No placeholders.
            S("ui.site", "Website", "Сайт", "Сайт", "Website", "Site", "Sitio web", "Strona",
              "Site", "Web sitesi", "官网");
            // Quoted in game.starting and game.startingVulkan, so a change here must be copied
            // into both.
            S("reg.button", "Create account", "Создать аккаунт", "Створити акаунт", "Konto erstellen",
              "Créer un compte", "Crear cuenta", "Załóż konto", "Criar conta", "Hesap oluştur",
              "创建账号");
            // No placeholders.
            S("reg.note", "Your email and password are your login in the game.",
              "Почта и пароль — это ваш логин в игре.", "Пошта й пароль — це ваш логін у грі.",
              "E-Mail und Passwort sind Ihre Anmeldung im Spiel.",
              "Votre e-mail et votre mot de passe servent à vous connecter au jeu.",
              "El correo y la contraseña son su acceso al juego.",
              "E-mail i hasło to Twój login w grze.",
              "O e-mail e a senha são o seu login no jogo.",
              "E-posta ve şifreniz oyundaki girişinizdir.",
              "邮箱和密码就是你的游戏登录信息。");
            // A bare field label.
            S("reg.email", "Email", "Почта", "Пошта", "E-Mail", "E-mail", "Correo", "E-mail",
              "E-mail", "E-posta", "邮箱");
            // A bare field label; reg.nickHint and reg.nickname_invalid give its rule.
            S("reg.nickname", "Nickname", "Никнейм", "Нікнейм", "Spielername", "Pseudo", "Apodo",
              "Pseudonim", "Apelido", "Takma ad", "昵称");
            // The range uses an en dash (–), not a hyphen, and the allowed symbols _ - . are
            // separated by spaces. The full rule is in reg.nickname_invalid.
            S("reg.nickHint", "3–16: letters, digits, _ - .", "3–16: буквы, цифры, _ - .",
              "3–16: літери, цифри, _ - .", "3–16: Buchstaben, Ziffern, _ - .",
              "3–16 : lettres, chiffres, _ - .", "3–16: letras, dígitos, _ - .",
              "3–16: litery, cyfry, _ - .", "3–16: letras, dígitos, _ - .",
              "3–16: harf, rakam, _ - .", "3–16 位：字母、数字、_ - .");
            // A bare field label.
            S("reg.password", "Password", "Пароль", "Пароль", "Passwort", "Mot de passe",
              "Contraseña", "Hasło", "Senha", "Şifre", "密码");
            // States the lower limit only; reg.password_invalid gives the full range 8–90.
            S("reg.passHint", "8+ characters, no spaces", "от 8 символов, без пробелов",
              "від 8 символів, без пробілів", "ab 8 Zeichen, ohne Leerzeichen",
              "8 caractères min., sans espace", "8+ caracteres, sin espacios",
              "min. 8 znaków, bez spacji", "8+ caracteres, sem espaços",
              "en az 8 karakter, boşluksuz", "至少 8 位，不含空格");
            // A bare field label for the second password entry that reg.mismatch refers to.
            S("reg.repeat", "Repeat password", "Повторите пароль", "Повторіть пароль",
              "Passwort wiederholen", "Répétez le mot de passe", "Repita la contraseña", "Powtórz hasło",
              "Repita a senha", "Şifreyi tekrarlayın", "再次输入密码");
            // No placeholders.
            S("reg.submit", "Register", "Зарегистрироваться", "Зареєструватися", "Registrieren",
              "S’inscrire", "Registrarse", "Zarejestruj się", "Registrar", "Kaydol", "注册");
            // Ends in an ellipsis, marking work in progress.
            S("reg.sending", "Registering…", "Регистрирую…", "Реєструю…", "Registriere…", "Inscription…",
              "Registrando…", "Rejestruję…", "Registrando…", "Kaydediliyor…", "正在注册…");
            // Two arguments: {0} after the words for account created and {1} named as what to
            // enter in the game's login window along with the password.
            S("reg.ok", "Account created: {0}. In the game's login window enter {1} and your password.",
              "Аккаунт создан: {0}. В окне входа игры введите {1} и свой пароль.",
              "Акаунт створено: {0}. У вікні входу гри введіть {1} і свій пароль.",
              "Konto erstellt: {0}. Geben Sie im Anmeldefenster des Spiels {1} und Ihr Passwort ein.",
              "Compte créé : {0}. Dans la fenêtre de connexion du jeu, saisissez {1} et votre mot de passe.",
              "Cuenta creada: {0}. En la ventana de acceso del juego escriba {1} y su contraseña.",
              "Konto założone: {0}. W oknie logowania gry wpisz {1} i swoje hasło.",
              "Conta criada: {0}. Na janela de login do jogo, digite {1} e sua senha.",
              "Hesap oluşturuldu: {0}. Oyunun giriş penceresine {1} ve şifrenizi girin.",
              "账号已创建：{0}。请在游戏登录窗口输入 {1} 和你的密码。");
            // No placeholders.
            S("reg.mismatch", "The passwords do not match.", "Пароли не совпадают.",
              "Паролі не збігаються.", "Die Passwörter stimmen nicht überein.",
              "Les mots de passe ne correspondent pas.", "Las contraseñas no coinciden.",
              "Hasła się nie zgadzają.", "As senhas não coincidem.", "Şifreler eşleşmiyor.",
              "两次输入的密码不一致。");
            // No placeholders.
            S("reg.email_invalid", "Check the email address.", "Проверьте адрес почты.",
              "Перевірте адресу пошти.", "Prüfen Sie die E-Mail-Adresse.", "Vérifiez l’adresse e-mail.",
              "Revise la dirección de correo.", "Sprawdź adres e-mail.",
              "Verifique o endereço de e-mail.", "E-posta adresini denetleyin.", "请检查邮箱地址。");
            // No placeholders. The key keeps its underscore as written; lookups are case- and
            // character-exact.
            S("reg.email_taken", "This email is already registered: sign in with it in the game.",
              "Эта почта уже зарегистрирована: войдите с ней в игре.",
              "Ця пошта вже зареєстрована: увійдіть з нею в грі.",
              "Diese E-Mail ist bereits registriert: melden Sie sich damit im Spiel an.",
              "Cet e-mail est déjà inscrit : connectez-vous avec dans le jeu.",
              "Este correo ya está registrado: entre con él en el juego.",
              "Ten e-mail jest już zarejestrowany: zaloguj się nim w grze.",
              "Este e-mail já está registrado: entre com ele no jogo.",
              "Bu e-posta zaten kayıtlı: oyunda onunla giriş yapın.",
              "该邮箱已注册：请在游戏中用它登录。");
            // No placeholders. It repeats the 3–16 range and symbol list of reg.nickHint, so the
            // two must change together.
            S("reg.nickname_invalid", "Nickname: 3–16 letters (Latin or Cyrillic), digits, _ - . and no spaces.",
              "Никнейм: 3–16 букв (латиница или кириллица), цифр, _ - . без пробелов.",
              "Нікнейм: 3–16 літер (латиниця або кирилиця), цифр, _ - . без пробілів.",
              "Spielername: 3–16 Buchstaben (lateinisch oder kyrillisch), Ziffern, _ - . ohne Leerzeichen.",
              "Pseudo : 3 à 16 lettres (latines ou cyrilliques), chiffres, _ - . sans espace.",
              "Apodo: 3–16 letras (latinas o cirílicas), dígitos, _ - . sin espacios.",
              "Pseudonim: 3–16 liter (łacinka lub cyrylica), cyfr, _ - . bez spacji.",
              "Apelido: 3–16 letras (latinas ou cirílicas), dígitos, _ - . sem espaços.",
              "Takma ad: 3–16 harf (Latin veya Kiril), rakam, _ - . ve boşluksuz.",
              "昵称：3–16 个拉丁或西里尔字母、数字、_ - .，不含空格。");
            // No placeholders.
            S("reg.nickname_taken", "This nickname is taken: choose another.", "Этот никнейм занят: выберите другой.",
              "Цей нікнейм зайнятий: виберіть інший.", "Dieser Spielername ist vergeben: wählen Sie einen anderen.",
              "Ce pseudo est pris : choisissez-en un autre.", "Este apodo ya está en uso: elija otro.",
              "Ten pseudonim jest zajęty: wybierz inny.", "Este apelido já está em uso: escolha outro.",
              "Bu takma ad alınmış: başka birini seçin.", "该昵称已被占用，请换一个。");
            // No placeholders. The range 8–90 here is the full form of the lower limit in
            // reg.passHint.
            S("reg.password_invalid", "Password: 8–90 characters (Latin letters, digits, symbols), no spaces.",
              "Пароль: 8–90 символов (латинские буквы, цифры, знаки), без пробелов.",
              "Пароль: 8–90 символів (латинські літери, цифри, знаки), без пробілів.",
              "Passwort: 8–90 Zeichen (lateinische Buchstaben, Ziffern, Zeichen), ohne Leerzeichen.",
              "Mot de passe : 8 à 90 caractères (lettres latines, chiffres, symboles), sans espace.",
              "Contraseña: 8–90 caracteres (letras latinas, dígitos, símbolos), sin espacios.",
              "Hasło: 8–90 znaków (litery łacińskie, cyfry, symbole), bez spacji.",
              "Senha: 8–90 caracteres (letras latinas, dígitos, símbolos), sem espaços.",
              "Şifre: 8–90 karakter (Latin harfler, rakamlar, simgeler), boşluksuz.",
              "密码：8–90 个字符（拉丁字母、数字、符号），不含空格。");
            // No placeholders. The text says to try again the next day.
            S("reg.too_many", "Too many new accounts from your address today. Try again tomorrow.",
              "Слишком много новых аккаунтов с вашего адреса сегодня. Попробуйте завтра.",
              "Забагато нових акаунтів з вашої адреси сьогодні. Спробуйте завтра.",
              "Heute zu viele neue Konten von Ihrer Adresse. Versuchen Sie es morgen.",
              "Trop de nouveaux comptes depuis votre adresse aujourd’hui. Réessayez demain.",
              "Demasiadas cuentas nuevas desde su dirección hoy. Inténtelo mañana.",
              "Zbyt wiele nowych kont z Twojego adresu dzisiaj. Spróbuj jutro.",
              "Contas novas demais a partir do seu endereço hoje. Tente amanhã.",
              "Bugün adresinizden çok fazla yeni hesap açıldı. Yarın yeniden deneyin.",
              "今天你的地址注册的新账号过多，请明天再试。");
            // One argument in parentheses after the failed registration.
            S("reg.error", "The server could not register you ({0}). Try later.",
              "Сервер не смог вас зарегистрировать ({0}). Попробуйте позже.",
              "Сервер не зміг вас зареєструвати ({0}). Спробуйте пізніше.",
              "Der Server konnte Sie nicht registrieren ({0}). Versuchen Sie es später.",
              "Le serveur n’a pas pu vous inscrire ({0}). Réessayez plus tard.",
              "El servidor no pudo registrarle ({0}). Inténtelo más tarde.",
              "Serwer nie mógł Cię zarejestrować ({0}). Spróbuj później.",
              "O servidor não conseguiu registrar você ({0}). Tente mais tarde.",
              "Sunucu sizi kaydedemedi ({0}). Daha sonra deneyin.",
              "服务器无法为你注册（{0}）。请稍后再试。");
            // One argument at the end after a colon; the last entry registered by Load.
            S("reg.network", "Could not reach the registration server: {0}",
              "Не удалось связаться с сервером регистрации: {0}",
              "Не вдалося зв'язатися з сервером реєстрації: {0}",
              "Der Registrierungsserver ist nicht erreichbar: {0}",
              "Impossible de joindre le serveur d’inscription : {0}",
              "No se pudo contactar con el servidor de registro: {0}",
              "Nie udało się połączyć z serwerem rejestracji: {0}",
              "Não foi possível contatar o servidor de registro: {0}",
              "Kayıt sunucusuna ulaşılamadı: {0}",
              "无法连接注册服务器：{0}");
        }
    }
}
