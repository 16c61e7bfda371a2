using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.Office.Interop.Visio;

namespace VisioExporter
{
  /// <summary>
  /// Основной класс приложения, выполняется диаграмм Visio Tro VisualStudio.
  /// Предназначен для экспорта данных в текстовый формат описания машины состояний.
  /// Полученный файл может быть преобразован в один из распространенных файловых форматов.
  /// </summary>
  class Program
  {
    // Список документов изображающих описание машин
    private static readonly List<string> FSources = new List<string>();
    // Каталог для сохранения результатов
    private static string FOutput = ".";
    // Флаг позволяющий разбирать список файлов в документах
    private static bool FHeaders;

    /// <summary>
    /// Точка входа в программу
    /// </summary>
    /// <param name="args">-model document innvisio.vsd -out outfolder - указывает исходный файл для обработки. 
    /// -out указывает каталог для записи результата. Для одного и того же каталога одовременно могут быть указаны
    /// нексколько файлов. В этом случае на основе каждого из файлов будет создан вывод.
    /// -header - указывает, что требуется сгенерировать одноимённые header и source файлы.
    /// </param>
    static void Main(string[] args)
    {
      // Code page 1251 is the Windows Cyrillic page, so the Russian status messages print
      // correctly.
      Console.OutputEncoding = Encoding.GetEncoding(1251);
      Console.ForegroundColor = ConsoleColor.White;
      Console.WriteLine("[CORE] META-CORE");
      Console.WriteLine("Version : 1.0.1");
      Console.ResetColor();
      Console.WriteLine();
      Console.Write("[HOST] Анализ параметров командной строки");
      var count = args.Length;
      var i = 0;
      var model = false;

      // анализ командной строки
      while (i < count)
      {
        // Bare arguments after "-model" become sources until "-out" appears; other bare arguments
        // set FOutput, and the last one wins. "-header" leaves the mode unchanged, so "-model
        // a.vsd -header b.vsd" still adds b.vsd.
        switch (args[i])
        {
          case "-model":
            model = true;
            break;
          case "-out":
            model = false;
            break;
          case "-header":
            FHeaders = true;
            break;
          default:
            if (model)
              FSources.Add(args[i]);
            else
              FOutput = args[i];
            break;
        }
        i++;
      }
      PrintStatus(true);
      Console.WriteLine("[HOST] Инициализация приложения CONVERTER");
      // With no sources the tool stops here, before Visio is started.
      if (FSources.Count == 0)
      {
        PrintStatus(false);
        Fail("Не указано ни одной модели для обработки");
        return;
      }
      PrintStatus(true);

      // One invisible Visio instance serves every source and is quit once, after the loop.
      var visio = new InvisibleAppClass();
      foreach (var source in FSources)
      {
        // An exception from one model is reported below and the loop moves on to the next source.
        Document document = null;
        try
        {
          Console.WriteLine();
          Console.WriteLine("[CONVERTER] Обрабатываем модель:");
          Console.WriteLine("  " + source);
          // Открываем документ в invisible приложении Visio
          document = visio.Documents.OpenEx(source, (short)2242);
          if (document != null)
          {
            // получаем страницы
            for (var p = 0; p < document.Pages.Count; p++)
            {
              // The Pages collection is 1-based, so p from 0 to Count-1 maps to index p+1.
              var page = document.Pages[p + 1];
              // The name must match exactly, including case; only that page is skipped.
              if (page.Name != "FSM Legend") // легенда не экспортируется
              {
                // Экспортируем FSM описание
                Console.WriteLine("[CONVERTER] Экспорт: " + page.Name);
                var stateMachine = new StateMachine(page);
                PrintStateMachine(stateMachine, FOutput);
                // The picture is named after the page, so pages with the same name in different
                // models write the same file.
                var fileName = Path.Combine(FOutput, page.Name + ".png");
                // Экспортируем картинку
                page.Export(fileName);
              }
            }
            PrintStatus(true);
          }
        }
        catch (Exception ex)
        {
          PrintStatus(false);
          Fail("Экспортировать машину состояний из модели не удалось!");
          Console.WriteLine(ex.ToString());
        }
        finally
        {
          if (document != null)
            document.Close();
        }
      }
      visio.Quit();
    }

    /// <summary>
    /// Экспортируем машину состояния прочитанную из Visio в указанный каталог
    /// </summary>
    /// <param name="stateMachine">Прочитанная машина состояний</param>
    /// <param name="outPath">Где сохранить результат</param>
    public static void PrintStateMachine(StateMachine stateMachine, string outPath)
    {
      Console.WriteLine("Экспортируем машину: " + stateMachine.FMachineName);
      var printer = new ImplementationPrinter(stateMachine, outPath);

      // Печатаем utx (основной результат, без него - провал выполнения)
      if (printer.PrintUtxFile())
        printer.PrintMachineBase();

      // Печатаем сгенерированные файлы для расширения FSM2Header (частичная реализация)
      if (FHeaders)
      {
        printer.PrintHeaderFile();
        printer.PrintSourceFile();
      }
      PrintStatus(true);
    }

    /// <summary>
    /// Красиво печатаем ошибку
    /// </summary>
    /// <param name="message">строка с описанием ошибки</param>
    private static void Fail(string message)
    {
      Console.ForegroundColor = ConsoleColor.Red;
      // Uses Write, so whatever is printed next continues on the same line.
      Console.Write("[FAIL] " + message);
      Console.ResetColor();
    }

    /// <summary>
    /// Красиво печатаем статус текущей операции
    /// </summary>
    /// <param name="status">true - зелёный [OK]. false - красный [FAIL]</param>
    private static void PrintStatus(bool status)
    {
      // Клинит на macos (возникало исключение при печати [OK] Bug #43) 
      try
      {
        // Column 74 lines every status up on the right. Setting the cursor throws IOException when
        // output has no console, so the fallback starts a new line and pads it with 74 spaces.
        Console.CursorLeft = 74;
      }
      catch (IOException )
      {
        Console.WriteLine();
        Console.Write("".PadLeft(74, ' '));
      }
      Console.Write("[");
      if (status)
      {
        Console.ForegroundColor = ConsoleColor.Green;
        Console.Write(" OK ");
      }
      else
      {
        Console.ForegroundColor = ConsoleColor.Red;
        Console.Write("FAIL");
      }
      // The colour is reset before the closing bracket, so only the word inside is coloured.
      Console.ResetColor();
      Console.WriteLine("]");
    }
  }
}
