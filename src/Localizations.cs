/*
 * Switches the WPF application's interface text between language tables at runtime and keeps the
 * chosen language name in the user settings. SetSavedLanguage turns a language display name into
 * one of the string tables. Like SetDefaultLanguage, it first stores that name in
 * Settings.Default.ClientLanguage and then hands the table to SetLanguage, which writes into the
 * shared application resource dictionary and saves the settings. The English table is both the set
 * of keys a table may fill and the fallback text for keys a table lacks. GetLanguagesList exposes
 * the display names kept in LanguagesFlags next to their flag image file names.
 */
using System.Collections.Generic;
using MS800.Properties;

namespace MS800
{
    /// <summary>
    /// All state here is static and shared by the whole process: one captured resource dictionary,
    /// one display-name table and the string tables. Each call to SetLanguage overwrites the same
    /// resource entries, so the last call wins.
    /// </summary>
    public static class Localizations
    {
        /// <summary>
        /// Applies one language table to the application-wide resource dictionary, so every element
        /// bound to these keys picks up the new text. The first pass only writes keys that the
        /// English reference table holds, so a table entry with an unknown key is silently
        /// ignored. The second pass writes the English text for every key the chosen table lacks,
        /// which lets a partial table still show a full interface. English entries are assigned
        /// even when the key is not yet in the resources, so they can add keys. Each key is written
        /// once: either from the chosen table or from English.
        /// </summary>
        public static void SetLanguage(Dictionary<string, string> language)
        {
            // Enumerates the chosen table rather than the English one, so the cost of this pass
            // grows with the size of the chosen table. For the german table this pass writes only
            // resources["Name"] = "german".
            foreach (var kv in language)
            {
                // ContainsKey uses the dictionary's default comparer, which is case-sensitive, so
                // a key spelled "menu_file" counts as unknown and is dropped. The indexer setter
                // on the ResourceDictionary adds the key if it is absent and replaces its value
                // otherwise.
                if (english.ContainsKey(kv.Key)) resources[kv.Key] = kv.Value;
            }
            // This pass is needed when switching between tables. Without it, moving from Ukrainian
            // to Russian would leave Ukrainian text on every key the Russian table does not hold,
            // because those resource entries would keep their earlier values.
            foreach (var kv in english)
            {
                // The test is made against the chosen table, not against the resources. An English
                // value therefore replaces whatever an earlier language left behind. Example:
                // after the russian table, Title_Main receives "MS800 - Log reader" while
                // Settings_Language receives "Язык".
                if (!language.ContainsKey(kv.Key)) resources[kv.Key] = kv.Value;
            }
            // Persists Settings.Default, including the ClientLanguage value that the callers below
            // assign before calling here. SetLanguage never changes ClientLanguage itself, so a
            // direct call saves whatever name is already stored.
            Settings.Default.Save();
        }

        /// <summary>
        /// Resets both the stored language name and the interface text to US English.
        /// SetSavedLanguage also uses it when a name matches none of its checks.
        /// </summary>
        public static void SetDefaultLanguage()
        {
            // The name is assigned before SetLanguage runs, because SetLanguage ends by saving the
            // settings. Reversing the two lines would leave the new name unsaved.
            Settings.Default.ClientLanguage = "English (USA)";
            // With the English table, the first pass of SetLanguage writes every English key and
            // the second pass writes nothing, because every English key is present in the table
            // passed in.
            SetLanguage(english);
        }

        /// <summary>
        /// Maps a display name to a table by case-insensitive substring tests taken in a fixed
        /// order; the first match wins. Example: "Ukrainian (Україна)" lowercases to a string
        /// containing "ukrainian", so it selects the ukrainian table. "English (UK)" selects the
        /// english table but keeps "English (UK)" as the saved name.
        /// </summary>
        public static void SetSavedLanguage(string language)
        {
            // The name is stored exactly as passed, even when no check below matches. In that case
            // SetDefaultLanguage then replaces it with "English (USA)" before saving. A null
            // argument throws here, on ToLower, only after the setting has been assigned.
            Settings.Default.ClientLanguage = language;
            // ToLower is called again for each test. The order of the tests matters only when one
            // name contains two of the words; each name in LanguagesFlags contains exactly one of
            // them.
            if (language.ToLower().Contains("ukrainian")) SetLanguage(ukrainian);
            else if (language.ToLower().Contains("polish")) SetLanguage(polish);
            else if (language.ToLower().Contains("belarusian")) SetLanguage(belarusian);
            else if (language.ToLower().Contains("russian")) SetLanguage(russian);
            else if (language.ToLower().Contains("czech")) SetLanguage(german);
            else if (language.ToLower().Contains("english")) SetLanguage(english);
            else if (language.ToLower().Contains("german")) SetLanguage(german);
            else if (language.ToLower().Contains("spanish")) SetLanguage(spanish);
            else if (language.ToLower().Contains("portuguese")) SetLanguage(portuguese);
            else if (language.ToLower().Contains("french")) SetLanguage(german);
            else if (language.ToLower().Contains("italian")) SetLanguage(german);
            else if (language.ToLower().Contains("chinese")) SetLanguage(chinese);
            else if (language.ToLower().Contains("japanese")) SetLanguage(german);
            else if (language.ToLower().Contains("korean")) SetLanguage(german);
            else SetDefaultLanguage();
        }

        /// <summary>
        /// Builds a new list on each call, so callers may sort or edit it without touching
        /// LanguagesFlags. An empty LanguagesFlags gives an empty list.
        /// </summary>
        public static List<string> GetLanguagesList()
        {
            var list = new List<string>();
            // Only the display names are copied; the flag file names stay in LanguagesFlags for
            // callers that look them up by key.
            foreach (var kv in LanguagesFlags) list.Add(kv.Key);
            // Sort uses the default string comparer, which depends on the current culture. With
            // the present keys the order is English (UK), English (USA), Portuguese (Brasil),
            // Portuguese (Portugal), Ukrainian (Україна).
            list.Sort();
            return list;
        }

        /// <summary>
        /// Application.Current is read once, when the class is first initialized. The class must
        /// therefore first be used after the WPF Application object exists; if Current is null at
        /// that moment, the type initializer throws and every later use of the class fails. The
        /// field is public and writable, and SetLanguage writes to whatever dictionary it holds
        /// when called.
        /// </summary>
        public static System.Windows.ResourceDictionary resources = System.Windows.Application.Current.Resources;

        /// <summary>
        /// Keys are the display names offered by GetLanguagesList and passed back to
        /// SetSavedLanguage; values are flag image file names. Each key contains "english",
        /// "ukrainian" or "portuguese", so SetSavedLanguage matches each of them to its own table.
        /// Two keys may map to the same table while keeping their own saved names.
        /// </summary>
        public static Dictionary<string, string> LanguagesFlags = new Dictionary<string, string>()
        {
            {"English (USA)",           "USA.png"       },
            {"English (UK)",            "UK.png"        },
            {"Ukrainian (Україна)",     "Ukraine.png"   },
            {"Portuguese (Portugal)",   "Portugal.png"  },
            {"Portuguese (Brasil)",     "Brazil.png"    }
        };

        /// <summary>
        /// Reference table whose key set limits what any other table can write, and whose values
        /// fill every key another table lacks. Adding a key here makes it available to all
        /// languages at once, shown in English until a table supplies it. A duplicate key in this
        /// initializer, or in any table below, makes Add throw during type initialization. "Name"
        /// is written into the resources like any other key, so resources["Name"] shows which table
        /// was applied last.
        /// </summary>
        public readonly static Dictionary<string, string> english = new Dictionary<string, string>()
        {
            { "Name", "english" },
            { "Title_Main",             "MS800 - Log reader" },
            { "Menu_File",              "File" },
            { "Menu_Open",              "Open" },
            { "Menu_Close",             "Close" },
            { "Menu_Print",             "Print to PDF" },
            { "Menu_DataAll",           "Capacity data" },
            { "Menu_DataSelected",      "Capacity data selected" },
            { "Menu_View",              "View" },
            { "Menu_ColorSetter",       "Set channels colors" },
            { "Menu_FileName",          "File name" },
            { "Menu_CapacityAll",       "All capacity data" },
            { "Menu_CapacitySelected",  "Selected capacity data" },
            { "Menu_MaxCapacitySetter", "Setter of capacity maximum" },
            { "Menu_MaxCapacity",       "Max capacity (A/h)" },
            { "Menu_MaxCapacity2",       "Max capacity" },
            { "Menu_MaxCapacityAh",     "A/h" },
            { "Data_ShowOnGrid",        "Show on grid" },
            { "Data_ShowOnChart",       "Show on charts" },
            { "Data_Diference",         "Difference of capacity from avarage in %" },
            { "Data_PercentOfMaxCap",   "Percent from maximum capacity" },
            { "Data_Reason",            "Reason for stopping" },
            { "Data_All",               "All" },
            { "Data_None",              "None" },
            { "Data_Chanel",            "Channel" },
            { "Data_DataGrid",          "Data grid" },
            { "Data_Chart",             "Charts" },
            { "Data_Settings",          "Settings" },
            { "Data_ResetChart",        "Reset chart" },
            { "Data_ResetAllChart",     "Reset all charts" },
            { "Data_Time",              "Time (s)" },
            { "Data_Voltage",           "Voltage (V)" },
            { "Data_Current",           "Current (A)" },
            { "Data_Temperature",       "Temp. (°C)" },
            { "Data_Capacity",          "Capacity (A/h)" },
            { "Data_CapacityBar",       "Capacity (A/h) Bar Chart" },
            { "Data_Color",             "Color on charts:" },
            { "Data_TimeToWork",        "Working time:" },
            { "Data_CapacityOut",       "Capacity (A/h):" },
            { "Data_CapacityAverage1",  "Percent from av. capacity(" },
            { "Data_CapacityAverage2",  "):" },
            { "Data_CapacityPercentMax", "Percent from max. capacity:" },
            { "Data_StopReason",        "Stoping reason:" },
            { "Loading_StartMessage",   "Loading..." },
            { "Settings_PersonalData",  "Personal Data" },
            { "Settings_Logo",          "Logo" },
            { "Settings_General",       "General" },
            { "Settings_ToShow",        "Show on report" },
            { "Settings_SelectLogo",    "Select logo" },
            { "Settings_Name",          "Name" },
            { "Settings_NameExample",   "Example: Liam" },
            { "Settings_Company",       "Company" },
            { "Settings_CompanyExample", "Example: Sample Co" },
            { "Settings_Email",         "Email" },
            { "Settings_EmailExample",  "Example: info@mail.example" },
            { "Settings_Phone",         "Phone" },
            { "Settings_PhoneExample",  "Example: (555) 555-1234" },
            { "Settings_Address",       "Address" },
            { "Settings_AddressExample", "Example: 221B Baker Street" },
            { "Settings_ChoseLanguage", "Chose language" },
            { "Settings_Language",      "Language" },
            { "Settings_UseStep",       "Fast charts" },
            { "Settings_UseStepExp",    "Create less detailed graphs, but at a faster rate." },
            { "Settings_LineWidth",     "Line width" },
            { "Settings_LineWidthExp",  "The thickness of the line on the graph." },
            { "Settings_Save",          "Save" },
            { "Settings_Refresh",       "Refresh" },
            { "Settings_SetDefault",    "Set default" },
            { "Settings_ColorSetter",   "Channels colors setter" },
            { "Settings_ColorSetterExp", "Here you can set colors for displaying data on charts." },
            { "PDF_LoadingCharts",      "Creating report..." },
            { "PDF_DiagnostedBy",      "Diagnosted by" },
            { "PDF_Diagnosted",         "The employee who diagnosed" },
            { "PDF_Contacts",           "Contacts" },
            { "PDF_ReportCreated",      "Report created" },
            { "PDF_Voltage",            "Voltage chart" },
            { "PDF_Current",            "Current chart" },
            { "PDF_Temperature",        "Temperature chart" },
            { "PDF_Capacity",           "Capacity chart" },
            { "PDF_CapacityBar",        "Capacity bar chart" },
            { "PDF_CapacityAverage",    "Avarage capacity (A/h)" },
            { "PDF_CellNumber",         "Cell" },
            { "PDF_TimeToWork",         "Working time (s)" },
            { "MessageBox_Error",       "Error" },
            { "MessageBox_Information", "Information" },
            { "MessageBox_Warning",     "Warning" },
            { "MessageBox_Question",    "Question" },
            { "MessageBox_OK",          "OK" },
            { "MessageBox_Cancel",      "Cancel" },
            { "MessageBox_Yes",         "Yes" },
            { "MessageBox_No",          "No" },
            { "MessageBox_Continue",    "Continue" },
            { "MessageBox_InvalidData", "Invalid entered data!" },
            { "MessageBox_FileNotExists", "That file not exists!" },
            { "MessageBox_FileISOpenedBy", "That file is opened by another program!" },
            { "MessageBox_InvalidReasons", "Invalid stop reasons!" },
            { "MessageBox_InvalidFile", "Invalid file!" },
            { "MessageBox_NoData", "There is no data to create report!" }
        };

        /// <summary>
        /// Lists the English keys with Ukrainian text. Any key that is later added only to the
        /// English table is shown in English when this table is chosen, through the second pass of
        /// SetLanguage.
        /// </summary>
        public readonly static Dictionary<string, string> ukrainian = new Dictionary<string, string>()
        {
            { "Name", "ukrainian" },
            { "Title_Main", "MS800 - зчитувач логів" },
            { "Menu_File", "Файл" },
            { "Menu_Open", "Відкрити" },
            { "Menu_Close", "Вийти" },
            { "Menu_Print", "Друк у PDF" },
            { "Menu_DataAll", "Дані про ємність" },
            { "Menu_DataSelected", "Обрані дані про ємність" },
            { "Menu_View", "Вигляд" },
            { "Menu_ColorSetter", "Задати кольори каналів" },
            { "Menu_FileName", "Ім'я файлу" },
            { "Menu_CapacityAll", "Усі дані про ємність" },
            { "Menu_CapacitySelected", "Обрані дані про ємність" },
            { "Menu_MaxCapacitySetter", "Встановлювач максимальної ємності" },
            { "Menu_MaxCapacity", "Макс. ємність (А/год)" },
            { "Menu_MaxCapacity2", "Макс. ємність" },
            { "Menu_MaxCapacityAh", "A/год" },
            { "Data_ShowOnGrid", "Показати в сітці" },
            { "Data_ShowOnChart", "Показати на графіках" },
            { "Data_Diference", "Відмінність ємності від середньої в %" },
            { "Data_PercentOfMaxCap", "Відсоток від макс. ємності" },
            { "Data_Reason", "Причина зупинки" },
            { "Data_All", "Усі" },
            { "Data_None", "Ніякі" },
            { "Data_Chanel", "Канал" },
            { "Data_DataGrid", "Дані" },
            { "Data_Chart", "Графіки" },
            { "Data_Settings", "Параметри" },
            { "Data_ResetChart", "Скинути графік" },
            { "Data_ResetAllChart", "Скинути всі графіки" },
            { "Data_Time", "Час (с)" },
            { "Data_Voltage", "Вольтаж (V)" },
            { "Data_Current", "Струм (A)" },
            { "Data_Temperature", "Темп. (°C)" },
            { "Data_Capacity", "Ємність (А/год)" },
            { "Data_CapacityBar", "Ємність (A/h) Гістограма" },
            { "Data_Color", "Колір на графіках:" },
            { "Data_TimeToWork", "Час роботи:" },
            { "Data_CapacityOut", "Ємність (А/год):" },
            { "Data_CapacityAverage1", "Відсоток від середньої ємності(" },
            { "Data_CapacityAverage2", "):" },
            { "Data_CapacityPercentMax", "Відсоток від максимальної ємності:" },
            { "Data_StopReason", "Причина зупинки:" },
            { "Loading_StartMessage", "Завантаження..." },
            { "Settings_PersonalData", "Особисті дані" },
            { "Settings_Logo", "Логотип" },
            { "Settings_General", "Загальні" },
            { "Settings_ToShow", "Показ. у звіті" },
            { "Settings_SelectLogo", "Обрати логотип" },
            { "Settings_Name", "Ім'я" },
            { "Settings_NameExample", "Приклад: Іван" },
            { "Settings_Company", "Компанія" },
            { "Settings_CompanyExample", "Приклад: Sample Co" },
            { "Settings_Email", "Пошта" },
            { "Settings_EmailExample", "Приклад: info@mail.example" },
            { "Settings_Phone", "Телефон" },
            { "Settings_PhoneExample", "Приклад: (000) 123 45 67" },
            { "Settings_Address", "Адреса" },
            { "Settings_AddressExample", "Приклад: вулиця Прикладна 1" },
            { "Settings_ChoseLanguage", "Обрати мову" },
            { "Settings_Language", "Мова" },
            { "Settings_UseStep", "Швидкі діаграми" },
            { "Settings_UseStepExp", "Створення менш деталізованих графіків, але з більшою швидкістю." },
            { "Settings_LineWidth", "Товщина лінії" },
            { "Settings_LineWidthExp", "Товщина лінії на графіку." },
            { "Settings_Save", "Зберегти" },
            { "Settings_Refresh", "Оновити" },
            { "Settings_SetDefault", "Стандартні" },
            { "Settings_ColorSetter", "Задавач кольорів каналів" },
            { "Settings_ColorSetterExp", "Тут можно задати кольори для відображення даних на графіках." },
            { "PDF_LoadingCharts", "Формування звіту..."},
            { "PDF_DiagnostedBy",      "Діагностовано" },
            { "PDF_Diagnosted",         "Співробітник, який діагностував" },
            { "PDF_Contacts",           "Контакти" },
            { "PDF_ReportCreated",      "Звіт створено" },
            { "PDF_Voltage",            "Графік напруги" },
            { "PDF_Current",            "Графік струму" },
            { "PDF_Temperature",        "Графік температури" },
            { "PDF_Capacity",           "Графік ємності" },
            { "PDF_CapacityBar",        "Гістограма ємності" },
            { "PDF_CapacityAverage",    "Середня ємність (А/год)" },
            { "PDF_CellNumber",         "Ячейка" },
            { "PDF_TimeToWork",         "Час роботи (с)" },
            { "MessageBox_Error", "Помилка" },
            { "MessageBox_Information", "Інформація" },
            { "MessageBox_Warning", "Попередження" },
            { "MessageBox_Question", "Питання" },
            { "MessageBox_OK", "OK" },
            { "MessageBox_Cancel", "Скасувати" },
            { "MessageBox_Yes", "Так" },
            { "MessageBox_No", "Ні" },
            { "MessageBox_Continue", "Продовжити" },
            { "MessageBox_InvalidData", "Невірні введені дані!" },
            { "MessageBox_FileNotExists", "Цей файл не існує!" },
            { "MessageBox_FileISOpenedBy", "Цей файл відкрито іншою програмою!" },
            { "MessageBox_InvalidReasons", "Недійсні причини зупинки!" },
            { "MessageBox_InvalidFile", "Недійсний файл!" },
            { "MessageBox_NoData", "Немає даних для створення звіту!" }
        };

        /// <summary>
        /// Holds "Name" and the language labels of the settings tab; all other interface text comes
        /// from the English fallback.
        /// </summary>
        public readonly static Dictionary<string, string> russian = new Dictionary<string, string>()
        {
            { "Name", "russian" },
            { "Settings_Language", "Язык" },
            { "Settings_ChoseLanguage", "Выбрать Язык" },
        };

        /// <summary>
        /// Same coverage as the Russian table: apart from the language labels, the interface text
        /// falls back to English.
        /// </summary>
        public readonly static Dictionary<string, string> belarusian = new Dictionary<string, string>()
        {
            { "Name", "belarusian" },
            { "Settings_Language", "Мова" },
            { "Settings_ChoseLanguage", "Выберыце мову" },
            
        };

        /// <summary>
        /// Same coverage as the Russian table: apart from the language labels, the interface text
        /// falls back to English.
        /// </summary>
        public readonly static Dictionary<string, string> spanish = new Dictionary<string, string>()
        {
            { "Name", "spanish" },
            { "Settings_Language", "Idioma" },
            { "Settings_ChoseLanguage", "Elegir idioma" },
        };

        /// <summary>
        /// Gives Portuguese text for the English keys, and both Portuguese display names in
        /// LanguagesFlags select it. Some values keep trailing spaces, such as "Canal " and
        /// "Exemplo: Liam ", and SetLanguage writes these into the resources unchanged.
        /// </summary>
        public readonly static Dictionary<string, string> portuguese = new Dictionary<string, string>()
        {
            {"Name", "portuguese" },
            { "Title_Main",             "MS800 - Leitor de registros" },
            { "Menu_File",              "Arquivo" },
            { "Menu_Open",              "Abrir" },
            { "Menu_Close",             "Fechar" },
            { "Menu_Print",             "Imprimir em PDF" },
            { "Menu_DataAll",           "Capacidade de Dados" },
            { "Menu_DataSelected",      "Capacidade de dados selecionada" },
            { "Menu_View",              "Visualizar" },
            { "Menu_ColorSetter",       "Definir cores dos canais" },
            { "Menu_FileName",          "Nome do arquivo" },
            { "Menu_CapacityAll",       "Capacidade de Todos os dados" },
            { "Menu_CapacitySelected",  "Capacidade de Dados Selecionados" },
            { "Menu_MaxCapacitySetter", "Definir Capacidade Maxima" },
            { "Menu_MaxCapacity",       "Capacidade máxima (A/h)" },
            { "Menu_MaxCapacity2",       "Capacidade máxima" },
            { "Menu_MaxCapacityAh",     "A/h" },

            { "Data_ShowOnGrid",        "Mostrar na grade" },
            { "Data_ShowOnChart",       "Mostrar nos gráficos" },
            { "Data_Diference",         "Diferença de capacidade em relação à média em %" },
            { "Data_PercentOfMaxCap",   "Percentagem da capacidade máxima" },
            { "Data_Reason",            "Motivo para parar" },
            { "Data_All",               "Todos" },
            { "Data_None",              "Nenhum" },
            { "Data_Chanel",            "Canal " },
            { "Data_DataGrid",          "Dados" },
            { "Data_Chart",             "Gráficos" },
            { "Data_Settings",          "Configurações" },
            { "Data_ResetChart",        "Redefinir gráfico" },
            { "Data_ResetAllChart",     "Redefinir todos os gráficos" },
            { "Data_Time",              "Tempo (s)" },
            { "Data_Voltage",           "Tensão (V)" },
            { "Data_Current",           "Corrente (A)" },
            { "Data_Temperature",       "Temp. (°C)" },
            { "Data_Capacity",          "Capacidade (A/h)" },
            { "Data_CapacityBar",       "Gráfico de Barras de Capacidade (A/h)" },
            { "Data_Color",             "Cor nos gráficos:" },
            { "Data_TimeToWork",        "Tempo de trabalho:" },
            { "Data_CapacityOut",       "Capacidade (A/h):" },
            { "Data_CapacityAverage1",  "Percentual da capacidade média(" },
            { "Data_CapacityAverage2",  "):" },
            { "Data_CapacityPercentMax", "Porcentagem da capacidade máxima:" },
            { "Data_StopReason",        "Motivo de parada:" },
            { "Loading_StartMessage",   "Carregando dados..." },

            { "Settings_PersonalData",  "Dados Pessoais" },
            { "Settings_Logo",          "Logo" },
            { "Settings_General",       "Geral" },
            { "Settings_ToShow",        "Mostrar no relatório" },
            { "Settings_SelectLogo",    "Selecionar logo" },
            { "Settings_Name",          "Nome" },
            { "Settings_NameExample",   "Exemplo: Liam " },
            { "Settings_Company",       "Empresa" },
            { "Settings_CompanyExample", "Exemplo: Sample Co" },
            { "Settings_Email",         "E-mail" },
            { "Settings_EmailExample",  "Exemplo: info@mail.example" },
            { "Settings_Phone",         "Telefone" },
            { "Settings_PhoneExample",  "Exemplo: +55 (62) XXXX-XXXX" },
            { "Settings_Address",       "Endereço" },
            { "Settings_AddressExample", "Exemplo: Rua Exemplo 123" },
            { "Settings_ChoseLanguage", "Escolher idioma" },
            { "Settings_Language",      "Idioma" },
            { "Settings_UseStep",       "Gráficos rápidos" },
            { "Settings_UseStepExp",    "Criar gráficos com menos detalhes, mas em uma taxa mais rápida" },
            { "Settings_LineWidth",     "Espessura da linha" },
            { "Settings_LineWidthExp",  "A espessura da linha no gráfico" },
            { "Settings_Save",          "Salvar" },
            { "Settings_Refresh",       "Atualizar" },
            { "Settings_SetDefault",    "Definir padrão" },
            { "Settings_ColorSetter",   "Definir cores dos canais" },
            { "Settings_ColorSetterExp", "Aqui você pode definir as cores para exibição dos dados gráficos." },

            { "PDF_LoadingCharts",      "Criando relatório..." },
            { "PDF_DiagnostedBy",      "Diagnosticado por" },
            { "PDF_Diagnosted",         "O funcionário que diagnosticou" },
            { "PDF_Contacts",           "Contatos" },
            { "PDF_ReportCreated",      "Relatório criado" },
            { "PDF_Voltage",            "Gráfico de Voltagem" },
            { "PDF_Current",            "Gráfico de Corrente" },
            { "PDF_Temperature",        "Gráfico de Temperatura" },
            { "PDF_Capacity",           "Gráfico de Capacidade" },
            { "PDF_CapacityBar",        "Capacidade da Barras de Gráfico" },
            { "PDF_CapacityAverage",    "Capacidade média (A/h)" },
            { "PDF_CellNumber",         "Célula" },
            { "PDF_TimeToWork",         "Tempo de trabalho (s)" },

            { "MessageBox_Error", "Erro" },
            { "MessageBox_Information", "Informação" },
            { "MessageBox_Warning", "Alerta" },
            { "MessageBox_Question", "Pergunta" },

            { "MessageBox_OK", "OK" },
            { "MessageBox_Cancel", "Cancelar" },
            { "MessageBox_Yes", "Sim" },
            { "MessageBox_No", "Não" },
            { "MessageBox_Continue", "Continuar" },

            { "MessageBox_InvalidData", "Dados inseridos inválidos!" },
            { "MessageBox_FileNotExists", "Esse arquivo não existe!" },
            { "MessageBox_FileISOpenedBy", "Esse arquivo está aberto em outro programa!" },
            { "MessageBox_InvalidReasons", "Motivos de parada inválidos!" },
            { "MessageBox_InvalidFile", "Arquivo inválido!" },
            { "MessageBox_NoData", "Não há dados para criar relatório!" }
        };

        /// <summary>
        /// Same coverage as the Russian table: apart from the language labels, the interface text
        /// falls back to English.
        /// </summary>
        public readonly static Dictionary<string, string> chinese = new Dictionary<string, string>()
        {
            { "Name", "chinese" },
            { "Settings_Language", "語言" },
            { "Settings_ChoseLanguage", "選擇語言" },
        };

        /// <summary>
        /// Same coverage as the Russian table: apart from the language labels, the interface text
        /// falls back to English.
        /// </summary>
        public readonly static Dictionary<string, string> polish = new Dictionary<string, string>()
        {
            { "Name", "polish" },
            { "Settings_Language", "Język" },
            { "Settings_ChoseLanguage", "Wybierz język" },
        };

        /// <summary>
        /// Holds only "Name". When this table is applied, resources["Name"] becomes "german" and
        /// SetLanguage's second pass writes English text for every other key.
        /// </summary>
        public readonly static Dictionary<string, string> german = new Dictionary<string, string>()
        {
            { "Name", "german" },
        };

        /// <summary>
        /// Holds only "Name". When this table is passed to SetLanguage, every other key is written
        /// from the English table.
        /// </summary>
        public readonly static Dictionary<string, string> french = new Dictionary<string, string>()
        {
            { "Name", "french" }
        };

        /// <summary>
        /// Holds only "Name", so when this table is applied every other interface string falls back
        /// to English.
        /// </summary>
        public readonly static Dictionary<string, string> italian = new Dictionary<string, string>()
        {
            { "Name", "italian" }
        };

        /// <summary>
        /// Holds only "Name". When this table is passed to SetLanguage, every other key is written
        /// from the English table.
        /// </summary>
        public readonly static Dictionary<string, string> japanese = new Dictionary<string, string>()
        {
            { "Name", "japanese" }
        };

        /// <summary>
        /// Holds only "Name", so when this table is applied every other interface string falls back
        /// to English.
        /// </summary>
        public readonly static Dictionary<string, string> korean = new Dictionary<string, string>()
        {
            { "Name", "korean" }
        };

        /// <summary>
        /// Holds only "Name". When this table is passed to SetLanguage, every other key is written
        /// from the English table.
        /// </summary>
        public readonly static Dictionary<string, string> czech = new Dictionary<string, string>()
        {
            { "Name", "czech" }
        };
    }
}
