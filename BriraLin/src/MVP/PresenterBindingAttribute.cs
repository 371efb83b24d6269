using System;
using System.Collections.Generic;
using System.Reflection;

namespace BriraLin.MVP
{
    /// <summary>
    /// Names the presenter of a view class. Pieces of one partial class may each repeat it; the
    /// presenter is made once.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class PresenterBindingAttribute : Attribute
    {
        private readonly Type presenterType;

        public PresenterBindingAttribute(Type presenterType)
        {
            this.presenterType = presenterType;
        }

        public Type PresenterType
        {
            get { return presenterType; }
        }
    }

    /// <summary>
    /// Makes the presenters named by a view's PresenterBinding attributes, passing the view to
    /// their constructor.
    /// </summary>
    public static class PresenterBinder
    {
        /// <summary>
        /// Returns the presenters made, in the order of the attributes; an empty list when the
        /// view names none.
        /// </summary>
        public static List<object> Bind(object view)
        {
            List<object> presenters = new List<object>();
            if (view == null)
                return presenters;

            List<Type> types = new List<Type>();
            foreach (PresenterBindingAttribute attribute in view.GetType().GetCustomAttributes(typeof(PresenterBindingAttribute), true))
            {
                if (attribute.PresenterType != null && !types.Contains(attribute.PresenterType))
                    types.Add(attribute.PresenterType);
            }

            foreach (Type type in types)
            {
                ConstructorInfo ctor = FindConstructor(type, view.GetType());
                if (ctor == null)
                    throw new InvalidOperationException("Presenter " + type.FullName + " has no constructor that takes the view " + view.GetType().FullName + ".");
                try
                {
                    presenters.Add(ctor.Invoke(new object[] { view }));
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException ?? ex;
                }
            }
            return presenters;
        }

        /// <summary>
        /// Makes the presenters of a view (MyFormBase, WordTaskPaneBase) once: presenters is null
        /// until then, and again when making them failed. A view without presenters gets a new
        /// TModel.
        /// </summary>
        public static void BindOnce<TModel>(IView<TModel> view, ref List<object> presenters)
        {
            if (presenters != null)
                return;
            // Set first: the presenters made below read and set the view's model.
            presenters = new List<object>();
            try
            {
                presenters.AddRange(Bind(view));
            }
            catch
            {
                presenters = null;
                throw;
            }
            if (presenters.Count == 0 && view.Model == null)
            {
                Type type = typeof(TModel);
                if (!type.IsAbstract && !type.IsInterface && type.GetConstructor(Type.EmptyTypes) != null)
                    view.Model = (TModel)Activator.CreateInstance(type);
            }
        }

        private static ConstructorInfo FindConstructor(Type presenterType, Type viewType)
        {
            foreach (ConstructorInfo ctor in presenterType.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                ParameterInfo[] parameters = ctor.GetParameters();
                if (parameters.Length == 1 && parameters[0].ParameterType.IsAssignableFrom(viewType))
                    return ctor;
            }
            return null;
        }
    }
}
