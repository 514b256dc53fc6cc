$(function () {
    projectManagement.list({
        pages: '/ProjectManagement/Projects/ProjectInfo',
        api: '/api/ics/project-management/projects/project-info',
        table: '#ProjectInfoTable',
        newButton: '#NewProjectInfoButton'
    });
});
