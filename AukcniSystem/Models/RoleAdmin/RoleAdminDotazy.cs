/*
 * Reads, counts, inserts and deletes roles through one data context; UlozRoli and SmazatRole only
 * queue changes, which reach the database when Save calls SubmitChanges.
 */
using System.Web;
using System.Linq;

namespace AukcniSystem.Models.RoleAdmin
{
    public class RoleAdminDotazy
    {
        AukcniSystemDataContext db = new AukcniSystemDataContext();

        public IQueryable<role> DejVseckyRole()
        {
            return db.roles;
        }
        
        public role VratRoliPodleId(int idRole)
        {
            // Returns null when no role has the id, and throws if more than one does.
            return db.roles.SingleOrDefault(tbRole => tbRole.id_role == idRole);
        }

        /// <summary>
        /// Counts users assigned to the role; zero means no user holds it.
        /// </summary>
        public int JeRolePridelena(int idRole)
        {
            return (from tbUzivatele in db.uzivatels
                    where tbUzivatele.id_role == idRole
                    select tbUzivatele).Count();
        }

        public void UlozRoli(role novaRole)
        { 
            db.roles.InsertOnSubmit(novaRole);
        }

        public void SmazatRole(role mazanaRole)
        {
            db.roles.DeleteOnSubmit(mazanaRole);
        }

        public void Save()
        {
            db.SubmitChanges();
        }
    }
}
