/*
 * Keeps one pending message per alert kind in TempData, keyed by the Alerts constants, so a later
 * view or request can read it. Each setter checks the key and either overwrites or adds, so a
 * second call of the same kind replaces the first message.
 */
using System.Web.Mvc;

namespace CaldeRa.Talmevik.Registry.Controllers.Common
{
    public class BootstrapBaseController : Controller
    {
        public void Attention(string message)
        {
            // TempData.Add throws when the key is already present, so an existing warning is
            // overwritten through the indexer instead.
            if (TempData.ContainsKey(Alerts.WARNING))
            {
                TempData[Alerts.WARNING] = message;
            }
            else
            {
                TempData.Add(Alerts.WARNING, message);
            }
        }

        public void Success(string message)
        {
            if (TempData.ContainsKey(Alerts.SUCCESS))
            {
                TempData[Alerts.SUCCESS] = message;
            }
            else
            {
                TempData.Add(Alerts.SUCCESS, message);
            }
        }

        public void Information(string message)
        {
            if (TempData.ContainsKey(Alerts.INFORMATION))
            {
                TempData[Alerts.INFORMATION] = message;
            }
            else
            {
                TempData.Add(Alerts.INFORMATION, message);
            }
        }

        public void Error(string message)
        {
            if (TempData.ContainsKey(Alerts.DANGER))
            {
                TempData[Alerts.DANGER] = message;
            }
            else
            {
                TempData.Add(Alerts.DANGER, message);
            }
        }
    }
}
