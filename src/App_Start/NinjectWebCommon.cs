/*
 * Startup wiring for Ninject dependency injection, run by WebActivatorEx before the application
 * starts and again at shutdown. Start registers the two HTTP modules and hands CreateKernel to the
 * shared bootstrapper. CreateKernel builds the kernel and RegisterServices binds the model
 * interfaces, so controllers such as HomeController receive them through their constructors. Stop
 * shuts down that same bootstrapper.
 */
using System;

using System.Web;

using Microsoft.Web.Infrastructure.DynamicModuleHelper;

using Ninject;

using Ninject.Web.Common;

using online_quiz.Models;

 

[assembly: WebActivatorEx.PreApplicationStartMethod(typeof(online_quiz.App_Start.NinjectWebCommon), "Start")]

[assembly: WebActivatorEx.ApplicationShutdownMethodAttribute(typeof(online_quiz.App_Start.NinjectWebCommon), "Stop")]



namespace online_quiz.App_Start

{

    public static class NinjectWebCommon 

    {

        /// <summary>
        /// Start and Stop both use this one instance, so Stop shuts down the kernel that Initialize
        /// created.
        /// </summary>
        private static readonly Bootstrapper bootstrapper = new Bootstrapper();



        /// <summary>

        /// Starts the application

        /// </summary>

        public static void Start() 

        {

            // These modules are registered here because the code runs from the pre-start hook,
            // before the application begins.
            DynamicModuleUtility.RegisterModule(typeof(OnePerRequestHttpModule));

            DynamicModuleUtility.RegisterModule(typeof(NinjectHttpModule));

            bootstrapper.Initialize(CreateKernel);

        }

        

        /// <summary>

        /// Stops the application.

        /// </summary>

        public static void Stop()

        {

            bootstrapper.ShutDown();

        }

        

        /// <summary>

        /// Creates the kernel that will manage your application.

        /// </summary>

        /// <returns>The created kernel.</returns>

        private static IKernel CreateKernel()

        {

            var kernel = new StandardKernel();

            try

            {

                // Other components can ask for a Func<IKernel> and get the kernel from a
                // bootstrapper later.
                kernel.Bind<Func<IKernel>>().ToMethod(ctx => () => new Bootstrapper().Kernel);

                kernel.Bind<IHttpModule>().To<HttpApplicationInitializationHttpModule>();

 

                RegisterServices(kernel);

                return kernel;

            }

            catch

            {

                // If any binding fails, the partly built kernel is disposed and the exception is
                // rethrown, so startup fails.
                kernel.Dispose();

                throw;

            }

        }



        private static void RegisterServices(IKernel kernel)

        {



                    // No scope is given, so Ninject builds a new Homeclass for each Ihome it
                    // injects.
                    kernel.Bind<Ihome>().To<Homeclass>();

                    kernel.Bind<ITeacher>().To<Teacherclass>();



        }        

    }

}
