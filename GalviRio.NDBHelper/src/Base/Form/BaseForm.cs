/*
 * Copies values from one object into an instance of T by matching public property names through
 * reflection, so a form object can become an entity. Each Convert overload walks the source's
 * properties and, for each one, finds the first property of T with the same name, setting it when
 * the source value is not null. The overloads differ only in the source, which is this or a given
 * object, and in whether a new T is created or a given one is filled. Exceptions raised while
 * copying are caught and ignored, so the result can come back partly filled.
 */
using System;

namespace GalviRio.NDBHelper.Base.Form
{
    /// <summary>
    /// 将表单对象转换成实体对象的基类
    /// </summary>
    public class BaseForm<T>
    {
        public T Convert()
        {
            // T needs a public parameterless constructor, and because this call sits outside the
            // try, a failure here still reaches the caller.
            T t = Activator.CreateInstance<T>();
            try
            {
                Type type = this.GetType();
                Type obj = typeof(T);
                foreach (System.Reflection.PropertyInfo pi in type.GetProperties())
                {
                    foreach (System.Reflection.PropertyInfo pi2 in obj.GetProperties())
                    {
                        // Names are compared case-sensitively, and a null source value is skipped,
                        // so the target keeps whatever value it already had.
                        if (pi2.Name == pi.Name && pi.GetValue(this, null) != null)
                        {
                            pi2.SetValue(t, pi.GetValue(this, null), null);
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }//end try-catch
            return t;
        }

        public T Convert(object t)
        {
            T t2 = Activator.CreateInstance<T>();
            try
            {
                Type type = t.GetType();
                Type obj = typeof(T);
                foreach (System.Reflection.PropertyInfo pi in type.GetProperties())
                {
                    foreach (System.Reflection.PropertyInfo pi2 in obj.GetProperties())
                    {
                        if (pi2.Name == pi.Name && pi.GetValue(t, null) != null)
                        {
                            pi2.SetValue(t2, pi.GetValue(t, null), null);
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }//end try-catch
            return t2;
        }

        /// <summary>
        /// Fills the caller's instance in place and returns that same reference.
        /// </summary>
        public T Convert(T t)
        {
            try
            {
                Type type = this.GetType();
                Type obj = typeof(T);
                foreach (System.Reflection.PropertyInfo pi in type.GetProperties())
                {
                    foreach (System.Reflection.PropertyInfo pi2 in obj.GetProperties())
                    {
                        if (pi2.Name == pi.Name && pi.GetValue(this, null) != null)
                        {
                            pi2.SetValue(t, pi.GetValue(this, null), null);
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }//end try-catch
            return t;
        }//end method
    }//end class
}
