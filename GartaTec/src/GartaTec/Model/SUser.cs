/*
 * Pairs a user id with an employee id; the constructor takes the user id first.
 */
namespace GartaTec.Model
{
    internal class SUser
    {
        public SUser(int userId,int empId)
        {
            EmpId = empId;
            UserId = userId;
        }

        public int EmpId { get; set; }

        public int UserId { get; set; }
    }
}
