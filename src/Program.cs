/*
 * Console tool that deletes the Cache folder under each of ten fixed subfolders of the roaming
 * application-data directory, one after another, then prompts the user to reopen the software.
 * DeleteDir empties a directory tree depth-first and removes it, swallowing every exception, so a
 * missing or locked folder never stops Main from moving on to the next path.
 */
using System;
using System.IO;

namespace ConsoleApplication1
{
    class Program
    {
        /// <summary>
        /// 递归删除文件夹目录及文件
        /// </summary> 
        /// <param name="dir"></param> 
        public static void DeleteDir(string dir)
        {
            // Any exception, including one from setting attributes on a folder that does not
            // exist, ends this call silently, and whatever was already deleted stays deleted.
            try
            {
                //去除文件夹和子文件的只读属性 
                //去除文件夹的只读属性 
                System.IO.DirectoryInfo dirInfo = new DirectoryInfo(dir);
                dirInfo.Attributes = FileAttributes.Normal & FileAttributes.Directory;

                //去除文件的只读属性 
                System.IO.File.SetAttributes(dir, System.IO.FileAttributes.Normal);

                //判断文件夹是否还存在 
                if (Directory.Exists(dir))
                {
                    //遍历文件夹 
                    foreach (string f in Directory.GetFileSystemEntries(dir))
                    {
                        // File.Exists is false for directories, so subfolders take the recursive
                        // branch, each with its own try, so one failing subfolder does not stop
                        // its siblings.
                        if (File.Exists(f))
                        {
                            //如果有子文件删除文件 
                            File.SetAttributes(f, FileAttributes.Normal);
                            File.Delete(f);
                            // Only deleted file paths are printed, not removed folders.
                            Console.WriteLine(f);
                        }
                        else
                        {
                            //循环递归删除子文件夹 
                            DeleteDir(f);
                        }
                    }

                    //删除空文件夹 
                    Directory.Delete(dir);
                }
            }
            catch (Exception ex) // 异常处理 
            {
            }
        }


        static void Main(string[] args)
        {
            string appPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            Console.WriteLine("初始化清理程序！");
            // Five one-second pauses with progress messages; no deletion happens until they
            // finish.
            System.Threading.Thread.Sleep(1000);
            Console.WriteLine("清理中，请稍后！");
            System.Threading.Thread.Sleep(1000);
            Console.WriteLine("清理中，请稍后！");
            System.Threading.Thread.Sleep(1000);
            Console.WriteLine("清理中，请稍后！");
            System.Threading.Thread.Sleep(1000);
            Console.WriteLine("清理中，请稍后！");
            System.Threading.Thread.Sleep(1000);
            Console.WriteLine("清理中，请稍后！");
            // Each path is the application-data folder plus a named subfolder plus Cache.
            string CachePath = appPath + "\\婴儿游泳馆管理软件\\Cache";
            DeleteDir(CachePath);
            CachePath = appPath + "\\3861婴儿游泳馆管理软件\\Cache";
            DeleteDir(CachePath);
            CachePath = appPath + "\\蓝月儿管理软件\\Cache";
            DeleteDir(CachePath);
            CachePath = appPath + "\\乐宝爱婴管理软件\\Cache";
            DeleteDir(CachePath);
            CachePath = appPath + "\\小龙宫管理软件\\Cache";
            DeleteDir(CachePath);
            CachePath = appPath + "\\亲亲天使管理软件\\Cache";
            DeleteDir(CachePath);
            CachePath = appPath + "\\蜜果宝贝管理软件\\Cache";
            DeleteDir(CachePath);
            CachePath = appPath + "\\骄阳婴泳管理软件\\Cache";
            DeleteDir(CachePath);
            CachePath = appPath + "\\婴泳人管理软件\\Cache";
            DeleteDir(CachePath);
            CachePath = appPath + "\\世纪顶点管理软件\\Cache";
            DeleteDir(CachePath);
            // Printed whether or not any deletion succeeded, since DeleteDir reports no failures.
            Console.WriteLine("缓存清除成功，请重新打开软件！");
            Console.ReadKey();
        }
    }
}
