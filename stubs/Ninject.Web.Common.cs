// Stand-in for Ninject.Web.Common with its WebHost and MVC parts, which no registry here serves:
// only what NinjectWebCommon uses, and the hook that lets MVC build controllers through the kernel.
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace Ninject.Web.Common
{
    public class Bootstrapper
    {
        private static IKernel kernelInstance;

        // Every Bootstrapper hands out the one kernel that Initialize made.
        public IKernel Kernel
        {
            get { return kernelInstance; }
        }

        public void Initialize(Func<IKernel> createKernelCallback)
        {
            kernelInstance = createKernelCallback();
            DependencyResolver.SetResolver(new NinjectDependencyResolver(kernelInstance));
        }

        public void ShutDown()
        {
            if (kernelInstance != null)
                kernelInstance.Dispose();
            kernelInstance = null;
        }
    }

    // MVC asks this for controllers and its own services; what the kernel cannot build is left to MVC.
    public class NinjectDependencyResolver : IDependencyResolver
    {
        private readonly IKernel kernel;

        public NinjectDependencyResolver(IKernel kernel)
        {
            this.kernel = kernel;
        }

        public object GetService(Type serviceType)
        {
            return kernel.TryGet(serviceType);
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            return kernel.GetAll(serviceType);
        }
    }

    // Objects bound in request scope are released at the end of each request; this project binds none.
    public class OnePerRequestHttpModule : IHttpModule
    {
        public void Init(HttpApplication context) { }

        public void Dispose() { }
    }

    // Starts every IHttpModule bound in the kernel for each application instance.
    public class NinjectHttpModule : IHttpModule
    {
        private readonly List<IHttpModule> modules = new List<IHttpModule>();

        public void Init(HttpApplication context)
        {
            modules.AddRange(new Bootstrapper().Kernel.GetAll<IHttpModule>());
            foreach (IHttpModule module in modules)
                module.Init(context);
        }

        public void Dispose()
        {
            foreach (IHttpModule module in modules)
                module.Dispose();
        }
    }

    // Injects the kernel's services into the application instance.
    public class HttpApplicationInitializationHttpModule : IHttpModule
    {
        private readonly Func<IKernel> lazyKernel;

        public HttpApplicationInitializationHttpModule(Func<IKernel> lazyKernel)
        {
            this.lazyKernel = lazyKernel;
        }

        public void Init(HttpApplication context)
        {
            lazyKernel().Inject(context);
        }

        public void Dispose() { }
    }
}
