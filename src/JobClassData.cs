using System.Linq;

/// <summary>
/// Static tables of the military classes (ranks) and the jobs, shared by every caller; all values
/// are stored as strings. The rows are placeholders: 10 classes and
/// 20 jobs (DOS.status_list is keyed by job id, up to 19).
/// </summary>
public static class JobClassData
{
	/// <summary>
	/// One row per class, column 0 equal to the row's position: 1 name, 2 fleet limit (shown), 3
	/// kills needed to be promoted to this class, 4 daily income, 5 highest job id this class
	/// unlocks.
	/// </summary>
	public static string[][] class_data = Enumerable.Range(0, 10).Select(c => new string[] {
		// no          name          limit                   kills                    income                 job
		c.ToString(), "阶级" + c, (3 + c).ToString(), (10 * c * c).ToString(), (10 * c).ToString(), (c == 0 ? 0 : 2 * c + 1).ToString() }).ToArray();

	/// <summary>
	/// One row per job, column 0 equal to the row's position: 1 name, 2 special-skill value, 3
	/// special-skill name, 5 remark.
	/// </summary>
	public static string[][] job_data = Enumerable.Range(0, 20).Select(j => new string[] {
		// no          name          sp_value  sp_name       -    remark
		j.ToString(), "职业" + j, "1", "特技" + j, "0", "备注" + j }).ToArray();

	/// <summary>
	/// Copy of the class row whose column 0 equals class_no, in 99 slots; all null when none matches.
	/// </summary>
	public static string[] getClassData(int class_no)
	{
		return WeaponData.getRow(class_data, class_no);
	}

	/// <summary>
	/// Copy of the job row whose column 0 equals job_no, in 99 slots; all null when none matches.
	/// </summary>
	public static string[] getJobData(int job_no)
	{
		return WeaponData.getRow(job_data, job_no);
	}
}
