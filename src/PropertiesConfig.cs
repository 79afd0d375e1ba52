/*
 * Keeps key/value settings in a static Hashtable filled once by the static constructor from
 * app.properties in the working directory. If the file is missing, defaults are written to it. If
 * it exists, missing keys get defaults and the file is rewritten only when something was added.
 * getValue then reads from the cached table.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.IO;

namespace winfrom_nested_chromium_75
{
    class PropertiesConfig
    {
        /// <summary>
        /// Shared by every static member; initProperties and validate write into it directly.
        /// </summary>
        private static Hashtable _ht = null;      //用来作为缓存
        //将key与value的键值对存为Hashtable类型

        //加载需要默认参数
        static PropertiesConfig()
        {
            _ht = new Hashtable(16);
            String _file = "app.properties";

            //不存在返回默认ht配置
            if (!File.Exists(_file))
            {
                // initProperties fills _ht itself and returns that same table.
                _ht = initProperties();

                //配置ht存文件
                save(_file, _ht);
                return;
            }
            // load returns null when the file can't be read, so an empty table is used and
            // validate then supplies both defaults.
            _ht = load(_file) ?? new Hashtable(16);
            if (validate())
            {
                //配置ht存文件
                save(_file, _ht);
            }


        }

        //初始化属性
        private static Hashtable initProperties()
        {
            _ht["project.name"] = "示例知识库";
            _ht["manager.url"] = "http://kb-cluster.example/manager";
            return _ht;
        }

        // 验证属性
        private static Boolean validate()
        {
            // Becomes true only if a default was inserted, which decides whether the file is saved
            // again.
            Boolean flag = false;

            if (_ht["project.name"] == null)
            {
                _ht["project.name"] = "示例知识库";
                flag = true;
            }
            if (_ht["manager.url"] == null)
            {
                _ht["manager.url"] = "http://kb-cluster.example/manager";
                flag = true;
            }

            return flag;
        }

        //加载属性
        public static Hashtable load(String file)
        {
            String text = null;
            Hashtable ht = new Hashtable();
            try
            {
                text = File.ReadAllText(file, Encoding.UTF8);
            }
            catch (Exception)
            {
                return null;
            }
            // Splitting on '\n' alone leaves a trailing '\r' on Windows lines; the Trim calls
            // below remove it.
            var lines = text.Split('\n');
            String[] kv = null;
            foreach (String line in lines)
            {
                if (line.Trim().Length == 0)
                {
                    continue;
                }
                kv = line.Split(new char[] { '=' }, 2);
                if (kv.Length == 1)
                {
                    ht[kv[0].Trim()] = "";
                    continue;
                }
                if (kv.Length == 2)
                {

                    ht[kv[0].Trim()] = kv[1].Trim();//去除空白符
                }
            }
            return ht;
        }


        // 保存配置
        public static Boolean save(String file, Hashtable ht)
        {
            StringBuilder sb;
            // Nothing is written for a null or empty table.
            if (ht == null || ht.Count == 0)
            {
                return false;
            }
            sb = new StringBuilder(ht.Count * 12);
            foreach (Object key in ht.Keys)
            {
                // Hashtable enumeration order is unspecified, so saved lines may not keep the
                // file's original order.
                sb.Append(key).Append('=').Append(ht[key]).Append(Environment.NewLine);
            }
            try
            {

                File.WriteAllText(file, sb.ToString(), Encoding.UTF8);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static String getValue(String key)
        {

            // Returns null for an unknown key.
            return (String)_ht[key];

        }

    }
}
