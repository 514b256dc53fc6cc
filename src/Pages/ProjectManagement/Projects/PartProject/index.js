$(function () {
    var list = projectManagement.list({
        pages: '/ProjectManagement/Projects/PartProject',
        api: '/api/ics/project-management/projects/part-project',
        table: '#PartProjectTable',
        newButton: '#NewPartProjectButton'
    });

    $(document).on('unitProjectSelected', function (e, unitProject) {
        list.parent = { unitProjectId: unitProject.id };
        list.load();
    });
});
